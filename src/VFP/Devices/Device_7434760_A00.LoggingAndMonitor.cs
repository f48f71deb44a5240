/*
 * Provides one device's logging, live-monitor and Smith chart data, plus its output-on check.
 * Logging fetches a raw reply, either from the shared Snapshot or from a bus command through Comm,
 * and the parse helpers turn byte slices of that reply into display strings with fixed scaling.
 * The monitor and Smith chart getters read entries from the same Snapshot dictionary, scale them
 * to floats, and return 0, or -1 when an entry is missing. The setup methods clear and rebuild the
 * plot and trace lists, choosing one or two sets depending on Features.DualPulsing, while
 * Features.HALO decides whether power values are divided by ten.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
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
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Main;
using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.FastDAQ;
using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;
using VFP.Lib;


namespace VFP.Devices
{
    internal partial class Device_7434760_A00 : AEDevice,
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
        IExtendedPINReadOnly,
        IArcConfiguration,
        IArcConfigurationCustomExtended,
        IArcConfigurationCustom,
        IArcStatus,
        IArcStatusCumulativeOnly,
        ICexControl,
        IPulsingMode,
        IPulsingParametersTenthsSimultaneousSend,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulsingRamp,
        IPulseSyncOutputDelay3,
        IPulseSyncOutputDelay1,
        IPulseMeasurementDelaysFreqMode,
        IPulsingCapabilities,
        IMeasuredPulsingParametersPsyncBurstOutputDelays,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsingOffState,
        IFrequencyEdgeRampingDualPulsing,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning,
        IFastIgnition,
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
        ISweepParametersGammaAvgMask,
        IConfigurableIgnitionMultiLevelPulsing,
        IContinuousSweep,
        IModelBasedMultiLevelPulsingSteadyStateThreshold,
        IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingAE,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IPSyncInMultiplier,
        IDualPulsingParamConsolidated,
        ISetpointChangeMaskTime,
        IUnlockedFaultLatchState,
        IIMDControl,
        IDeviceConfig,
        ISyncTech,
        ISmithChart,
        ILogging,
        IMonitor,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionTimeWindow,
        IStatisticsParametersDualPulsingTimeWindow,
        IFastDAQThresholdTriggersDebug,
        IFastDAQThresholdTriggers,
        IFastDAQ,
        IPINEdit,
        IExtendedPINEdit,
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
        IRegisterEditorDualPulsing,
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
        IBuckLEM,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        IDCFaultLog,
        IMeasurementDelayTimeDualPulsing,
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
        IConfigFile,
        IEasyButtonConfigFile,
        IEasyButton,
        IAutoRunDualPulsing,
        IAutoRun
    {

        // Returns the full raw variable block for logging. On a failed bus command it returns the
        // one-byte array {0xff} instead of throwing, so callers get an array in every case.
        protected virtual byte[] LoggingGetVarData_Snapshot()
        {
            // With timed snapshots on, the stored full-snapshot bytes are returned as they are and
            // no bus command is sent.
            if (UseTimedSnapshotForLogging)
                return Snapshot[SnapshotVars.Full];

            AECommLibrary.AEBusCmdData cmd;
            // The application mode picks the command. In AE mode, command 222 is sent with no
            // payload; in any other mode, command 219 is sent with a single parameter byte.
            if (AppStatus.VFP_MODE == VFPMode.AE)
                cmd = new AECommLibrary.AEBusCmdData(222);
            else
            {
                cmd = new AECommLibrary.AEBusCmdData(219);
                cmd.WriteByte(7);
            }

            // Any nonzero result counts as a failure of the exchange.
            int result = Comm.Execute(cmd, true);

            if (result != 0)
                return new byte[] { 0xff };

            // Only ReceivedDataLength bytes are copied, so the returned array is as long as the
            // reply rather than the receive buffer.
            byte[] data = new byte[cmd.ReceivedDataLength];
            Array.Copy(cmd.ReceivedData, data, data.Length);
            return data;
        }

        // Sends an arbitrary command with the given bytes as its payload and returns the reply
        // bytes. It uses the same failure convention as the snapshot fetch: any nonzero Comm
        // result yields the one-byte array {0xff}.
        protected virtual byte[] LoggingGetVarData_CmdStandard(byte cmd, params byte[] param)
        {
            AECommLibrary.AEBusCmdData AECmd;
            AECmd = new AECommLibrary.AEBusCmdData(cmd);
            AECmd.WriteByteArray(param);
            
            int result = Comm.Execute(AECmd, true);
            if (result != 0)
                return new byte[] { 0xff };
            // Copying into a new array sized to ReceivedDataLength gives the caller a reply-sized
            // array.
            byte[] data = new byte[AECmd.ReceivedDataLength];
            Array.Copy(AECmd.ReceivedData, data, data.Length);

            return data;
        }

        // Decodes one value at startIndex by the runtime type's short name and returns it
        // unscaled, as text in the current culture. BitConverter reads the bytes in the machine's
        // byte order. Types other than the six listed throw, and a startIndex too close to the end
        // makes BitConverter throw.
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


        // Works like the standard parser but multiplies the decoded value by a decimal factor.
        // Decimal keeps the scale, so an Int16 of -250 with multiplier 0.01 yields "-2.50". A Byte
        // is returned as read and the multiplier is not applied to it.
        protected virtual string LoggingParseVarData_StandardMultiplier(byte[] data, int startIndex, Type type, decimal multiplier)
        {
            decimal x;

            switch (type.Name)
            {
                case "Byte":
                    return data[startIndex].ToString();
                case "UInt16":
                    x = BitConverter.ToUInt16(data, startIndex);
                    break;
                case "UInt32":
                    x = BitConverter.ToUInt32(data, startIndex);
                    break;
                case "Int16":
                    x = BitConverter.ToInt16(data, startIndex);
                    break;
                case "Int32":
                    x = BitConverter.ToInt32(data, startIndex);
                    break;
                case "Single":
                    // A float is cast to decimal before scaling. The cast throws OverflowException
                    // for NaN, infinity or values outside the decimal range.
                    x = (decimal)BitConverter.ToSingle(data, startIndex);
                    break;
                default:
                    throw new Exception("Invalid Type");
            }

            // The product is formatted with decimal's default ToString, so trailing zeros from the
            // multiplier's scale stay in the text.
            return (x * multiplier).ToString();
        }

        // Reads an unsigned 16-bit power value. On HALO units it is in tenths, so 1234 becomes
        // "123.4"; on other units 1234 stays "1234".
        protected virtual string LoggingParseVarData_PowerSnapshot(byte[] data, int startIndex)
        {
            decimal x = BitConverter.ToUInt16(data, startIndex);
            if (Features.HALO)
                return (x / 10).ToString();
            else
                return x.ToString();
        }

        // Reads a signed 32-bit impedance in hundredths, so -250 becomes "-2.5". Decimal division
        // keeps the fraction.
        protected virtual string LoggingParseVarData_ImpedanceSnapshot(byte[] data, int startIndex)
        {
            decimal x = BitConverter.ToInt32(data, startIndex);
            return (x / 100).ToString();
        }

        // Treats the whole array, not a slice, as consecutive 16-bit codes joined by spaces. With
        // five bytes, the loop reads pairs at 0 and 2 and ignores the odd last byte. An empty or
        // one-byte array gives "None".
        protected virtual string LoggingParseVarData_CodeList(byte[] data)
        {
            List<ushort> codes = new List<ushort>();
            // Stopping at Length - 1 ensures each read has two bytes available, so an odd trailing
            // byte is skipped rather than read past the end.
            for (int i = 0; i < data.Length - 1; i += 2)
            {
                codes.Add(BitConverter.ToUInt16(data, i));
            }

            return (codes.Count > 0 ? string.Join(" ", codes) : "None");
        }

        // Reads a signed 16-bit temperature in tenths, so -55 gives "-5.5" and 253 gives "25.3".
        protected virtual string LoggingParseVarData_Temperatures(byte[] data, int startIndex)
        {
            decimal x = BitConverter.ToInt16(data, startIndex);
            return string.Format("{0}", x / 10);
        }

        // Same scaling as the snapshot power parser, but reads an unsigned 32-bit value. On HALO
        // units 50000 gives "5000"; otherwise it stays "50000".
        protected virtual string LoggingParseVarData_PowerStatistics(byte[] data, int startIndex)
        {
            decimal x = BitConverter.ToUInt32(data, startIndex);
            if (Features.HALO)
                return (x / 10).ToString();
            else
                return x.ToString();
        }

        #region Generic Overrides

        // Reports the output state from bit 5 of the first process-status byte. A first byte of
        // 0x20 gives true and 0x1F gives false. When the status read fails, the non-zero result is
        // passed back and the on value is left as the caller set it.
        public override int GetOutputIsOn(ref bool on)
        {
            byte[] data;
            int result = GetProcessStatus(out data);
            if (result == 0)
                on = (((data[0] >> 5) & 0x1) == 1);
            return result;
        }

        #endregion


        #region Smith Chart

        // Rebuilds the Smith chart plot list from scratch each time, so calling it again does not
        // add duplicate plots. Dual-pulsing units get one plot for each state; other units get one
        // unlabeled plot that is fed by the state 1 getter.
        public virtual void SetupSmithChartPlots()
        {
            // Clearing first is what keeps repeated setup calls from stacking plots.
            SmithChartPlots.Clear();            

            if (Features.DualPulsing)
            {
                SmithChartPlots.Add(new SmithChartPlot("State 1", System.Drawing.Color.Red, new SmithChartPlot.GetSmithValuesDelegate(GetSmithChartValuesState1), 50, 0));
                SmithChartPlots.Add(new SmithChartPlot("State 0", System.Drawing.Color.Blue, new SmithChartPlot.GetSmithValuesDelegate(GetSmithChartValuesState0), 50, 0));
            }
            else
            {
                SmithChartPlots.Add(new SmithChartPlot("", System.Drawing.Color.Red, new SmithChartPlot.GetSmithValuesDelegate(GetSmithChartValuesState1), 50, 0));
            }
        }

        // Fills real and imaginary impedance from the snapshot for state 1 and returns 0. Any
        // exception, such as a missing key or a too-short entry, returns -1. If only the second
        // read fails, real has already been updated when -1 is returned.
        public virtual int GetSmithChartValuesState1(ref float real, ref float imaginary)
        {
            try
            {
                // Real and Imaginary Impedance are in Ohms with units of 0.01
                real = BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100F;
                // Like the real part, this is a signed value in hundredths, so 1234 becomes 12.34
                // ohms.
                imaginary = BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100F;
                return 0;
            }
            catch
            {
                return -1;
            }
        }

        // The state 0 counterpart of the state 1 getter, reading the State0 impedance entries. It
        // has the same failure rule: -1 on any exception, with real possibly already written.
        public virtual int GetSmithChartValuesState0(ref float real, ref float imaginary)
        {
            try
            {
                // Real and Imaginary Impedance are in Ohms with units of 0.01
                real = BitConverter.ToInt32(Snapshot[SnapshotVars.State0RealImpedance], 0) / 100F;
                imaginary = BitConverter.ToInt32(Snapshot[SnapshotVars.State0ReactiveImpedance], 0) / 100F;
                return 0;
            }
            catch
            {
                return -1;
            }
        }

        #endregion


        #region MonitorCapability        

        // Rebuilds the monitor trace list. Power traces go on the left axis and frequency and
        // impedance traces on the right. Dual-pulsing units get every trace for state 1 and state
        // 0, with only some of the state 1 traces enabled at load. Other units get seven
        // single-state traces.
        protected virtual void SetupMonitorVariables()
        {
            //Set freq trace to start at the middle of the valid frequency range
            int k_min_freq_KHz = (int)((0.5 * (MaxFrequency - MinFrequency) + MinFrequency) / 1000); //Starting frequency in kHz

            // Disable or enable lines on load: 
            // false = disabled, 
            // true = enabled
            MonitorVariables.Clear();
            // The dual-pulsing branch reuses the single-state getters for state 1 and the State0
            // getters for state 0, so both layouts read the same snapshot keys for state 1.
            if (Features.DualPulsing)
            {
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Pwr State 1"  ,"Watts", true , 0, 1000, new MonitorVariable.GetMonitorValueCommand(MonitorGetForwardPower    ), System.Drawing.Color.Red         ));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Pwr State 1","Watts", false, 0, 1000, new MonitorVariable.GetMonitorValueCommand(MonitorGetReflectedPower  ), System.Drawing.Color.Orange      ));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Pwr State 1","Watts", true , 0, 1000, new MonitorVariable.GetMonitorValueCommand(MonitorGetDeliveredPower  ), System.Drawing.Color.Green       ));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint State 1"     ,"Watts", true , 0, 1000, new MonitorVariable.GetMonitorValueCommand(MonitorGetSetpoint        ), System.Drawing.Color.Blue        ));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Pwr State 0"  ,"Watts", false, 0, 1000, new MonitorVariable.GetMonitorValueCommand(MonitorGetForwardPowerState0 ), System.Drawing.Color.DarkRed    ));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Pwr State 0","Watts", false, 0, 1000, new MonitorVariable.GetMonitorValueCommand(MonitorGetReflectedPowerState0), System.Drawing.Color.DarkOrange ));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Pwr State 0","Watts", false, 0, 1000, new MonitorVariable.GetMonitorValueCommand(MonitorGetDeliveredPowerState0), System.Drawing.Color.DarkGreen  ));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint State 0"     ,"Watts", false, 0, 1000, new MonitorVariable.GetMonitorValueCommand(MonitorGetSetpointState0       ), System.Drawing.Color.DarkBlue   ));
                // The frequency traces take the computed midpoint as their starting value. For
                // example, with MinFrequency 1,000,000 and MaxFrequency 3,000,000, the midpoint is
                // 2,000,000, giving 2000. The int cast truncates any fraction.
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency State 1"   ,"Khz"  , true , k_min_freq_KHz, 150, new MonitorVariable.GetMonitorValueCommand(MonitorGetFrequency ), System.Drawing.Color.Orchid     ));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Imp State 1"    ,"Ohms" , false, 0, 20, new MonitorVariable.GetMonitorValueCommand(MonitorGetRealImpedance   ), System.Drawing.Color.Pink       , 0.01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Imp State 1","Ohms" , false, 0, 20, new MonitorVariable.GetMonitorValueCommand(MonitorGetReactiveImpedance), System.Drawing.Color.SaddleBrown , 0.01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency State 0"   ,"Khz"  , false, k_min_freq_KHz, 150, new MonitorVariable.GetMonitorValueCommand(MonitorGetFrequencyState0    ), System.Drawing.Color.DarkOrchid ));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Imp State 0"    ,"Ohms" , false, 0, 20, new MonitorVariable.GetMonitorValueCommand(MonitorGetRealImpedanceState0   ), System.Drawing.Color.Magenta    , 0.01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Imp State 0","Ohms" , false, 0, 20, new MonitorVariable.GetMonitorValueCommand(MonitorGetReactiveImpedanceState0), System.Drawing.Color.Brown      , 0.01));
            }
            else
            {
                // The single-state list mirrors the state 1 half of the dual list, with the same
                // enablement at load.
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Power", "Watts", true , 0, 1000, new MonitorVariable.GetMonitorValueCommand(MonitorGetForwardPower), System.Drawing.Color.Red        ));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Power", "Watts",  false , 0, 1000, new MonitorVariable.GetMonitorValueCommand(MonitorGetReflectedPower), System.Drawing.Color.Orange       ));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Power", "Watts",  true , 0, 1000, new MonitorVariable.GetMonitorValueCommand(MonitorGetDeliveredPower), System.Drawing.Color.Green      ));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint", "Watts",  true , 0, 1000, new MonitorVariable.GetMonitorValueCommand(MonitorGetSetpoint), System.Drawing.Color.Blue      ));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency", "Khz", true, k_min_freq_KHz,150, new MonitorVariable.GetMonitorValueCommand(MonitorGetFrequency), System.Drawing.Color.Orchid     ));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Impedance", "Ohms",  false, 0,20, new MonitorVariable.GetMonitorValueCommand(MonitorGetRealImpedance),System.Drawing.Color.Pink,  0.01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Impedance", "Ohms", false, 0, 20, new MonitorVariable.GetMonitorValueCommand(MonitorGetReactiveImpedance), System.Drawing.Color.SaddleBrown, 0.01));
            }
        }

        // Each monitor getter follows the same contract: it checks the snapshot key first and
        // returns -1 without touching value when the key is absent, so a trace gets no point until
        // that entry exists. On HALO units the power reading is in tenths, so 1500 becomes 150.0
        // watts.
        public virtual int MonitorGetForwardPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ForwardPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ForwardPower], 0);
                if (Features.HALO) value /= 10F;
                return 0;
            }
            return -1;
        }

        // Reflected power uses the same unsigned 16-bit read and HALO tenths scaling as forward
        // power.
        public virtual int MonitorGetReflectedPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReflectedPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ReflectedPower], 0);
                if (Features.HALO) value /= 10F;
                return 0;
            }
            return -1;
        }

        // Delivered power uses the same unsigned 16-bit read and HALO tenths scaling as forward
        // power.
        public virtual int MonitorGetDeliveredPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.DeliveredPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.DeliveredPower], 0);
                if (Features.HALO) value /= 10F;
                return 0;
            }
            return -1;
        }

        // The setpoint is scaled like the power readings, so it plots on the same watt axis as
        // them.
        public virtual int MonitorGetSetpoint(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.Setpoint))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.Setpoint], 0);
                if (Features.HALO) value /= 10F;
                return 0;
            }
            return -1;
        }

        // Frequency is an unsigned 32-bit value passed through unscaled. A float holds integers
        // exactly only up to 16,777,216, so larger readings are rounded to the nearest
        // representable float.
        public virtual int MonitorGetFrequency(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.Frequency))
            {
                value = BitConverter.ToUInt32(Snapshot[SnapshotVars.Frequency], 0);
                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetRealImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.RealImpedance))
            {
                // This reads a signed 32-bit value and divides by 100, so -250 becomes -2.5.
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100F;
                return 0;
            }
            return -1;
        }

        // Reactive impedance is a signed value in hundredths, like real impedance, so it can plot
        // below zero.
        public virtual int MonitorGetReactiveImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReactiveImpedance))
            {
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100F;
                return 0;
            }
            return -1;
        }

        // State 0 forward power, read and scaled the same way as the state 1 forward power.
        public virtual int MonitorGetForwardPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ForwardPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0ForwardPower], 0);
                if (Features.HALO) value /= 10F;
                return 0;
            }
            return -1;
        }

        // State 0 reflected power, read and scaled the same way as the state 1 reflected power.
        public virtual int MonitorGetReflectedPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ReflectedPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0ReflectedPower], 0);
                if (Features.HALO) value /= 10F;
                return 0;
            }
            return -1;
        }

        // State 0 delivered power, read and scaled the same way as the state 1 delivered power.
        public virtual int MonitorGetDeliveredPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0DeliveredPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0DeliveredPower], 0);
                if (Features.HALO) value /= 10F;
                return 0;
            }
            return -1;
        }

        // The State 0 setpoint, scaled like the state 0 power readings so it shares their axis.
        public virtual int MonitorGetSetpointState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0Setpoint))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0Setpoint], 0);
                if (Features.HALO) value /= 10F;
                return 0;
            }
            return -1;
        }

        // State 0 frequency, passed through unscaled like the state 1 frequency, with the same
        // float rounding above 16,777,216.
        public virtual int MonitorGetFrequencyState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0Frequency))
            {
                value = BitConverter.ToUInt32(Snapshot[SnapshotVars.State0Frequency], 0);
                return 0;
            }
            return -1;
        }

        // State 0 real impedance, a signed value in hundredths, so -250 becomes -2.5.
        public virtual int MonitorGetRealImpedanceState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0RealImpedance))
            {
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.State0RealImpedance], 0) / 100F;
                return 0;
            }
            return -1;
        }

        // State 0 reactive impedance, a signed value in hundredths, read like the state 1 reactive
        // impedance.
        public virtual int MonitorGetReactiveImpedanceState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ReactiveImpedance))
            {
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.State0ReactiveImpedance], 0) / 100F;
                return 0;
            }
            return -1;
        }

        #endregion


	    #region DDS

        // Returns a fixed constant and never queries the device.
        public virtual int DDSClockFrequency { get { return 396000000; } }

        #endregion

    }
}
