/*
 * Turns device replies and cached snapshot bytes into readable values for logging, for the Smith
 * chart and for the live monitor. The logging fetchers send a bus command through Comm.Execute and
 * return the reply as a byte array, or the single byte 0xff when the command fails. The parse
 * helpers then read a typed value at a given offset and scale it into a string. The Snapshot
 * dictionary, keyed by SnapshotVars, feeds the Smith chart getters, the monitor getters and the
 * timed logging path. SetupSmithChartPlots and SetupMonitorVariables clear and rebuild shared
 * lists whose entries hold references to the getters defined here.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing;
using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.EEPROM;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;
using VFP.Lib;


namespace VFP.Devices
{
    internal partial class Device_7434766_A00 : AEDevice, 
        IPowerOnOff, 
        IControlMode, 

        //Dual Pulsing
        ISetpointDualLevelPulsing,

        //Main
        ISetpoint, IRegulationModeMultiLevelPulsing, IRegulationMode, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing,
        IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard,
        
        //Configuration
        IWatchdog, IPowerLimitsCorrectionCoeff, IPowerLimits, INetwork, 
        
        //Configuration Frequency
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing, IFrequencyBasic,
        IFrequencyBasicMemoryAndRampTime, IFrequencyBasicAndMemoryMode, ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep,
        IFrequencyStepGain, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IContinuousSweep,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsingSteadyStateThreshold, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
        
        //Configuration Pulsing
        IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1,
        IPulsingRamp, IPulseWarningErrorThresholdPSyncBurst, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2, IMeasuredPulsingParameters, IPulseWarningFaultStatusPsyncBurst, IPulseMeasurementDelaysFreqMode, IPulsingCapabilities, 
        IPSyncExpectedParameters,
        IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseModulation, IPulseBoost,

        IPINReadOnly, IExtendedPINReadOnly, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, ISerialPort, IAutoStabilityExtendedMinusDAC, IAutoStability,
        IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, IIMDControl,
        IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, IArcConfigurationCustomExtendedBeforeFault, IArcConfigurationCustomExtended, IArcConfigurationCustom,
        IArcStatusCumulativeBeforeFault, IArcStatusCumulativeOnly, IRealTimeClock, IUserReadbackFilterConfig, IUserCardLowScale, IReflectedPowerTimer,
        ICexControl, IDeviceConfig, IUnlockedFaultLatchState, ISetpointConfigDualPulsingControl, IStateControlMethodOverride,
        IDualPulsingParamConsolidatedState0MaxOnTime, IReflectionCoefficient, ISyncTech,
        
        ILogging, ISmithChart, IMonitor, ICustomerInternalDataLogging, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQThresholdTriggersDebug,
        IFastDAQThresholdTriggers, IFastDAQ, IPINEdit,

        IExtendedPINEdit, ILoopOperationRFBiasSecondary,
        ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData,
        IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditorDualPulsing, IUserCardBase, IUserCardSetpointInput, IUserCardDCBiasInput,
        IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IOutputLatchData, IInputLatchData, IColdplateWaterThermistor, IRFControlThermistor,
        IAmbientControlThermistor, IPerformanceMonitorStatistics, IFanSpeed4SingleCommand, IFanOperation4, ILEDPanel, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration,
        IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IMeasurementDelayTimeDualPulsing, IEEPROMDigitalSignature, IEEPROM, 
        
        IConfigFile, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, IDataLogging,
        IAutoRunDualPulsing, IAutoRun, IEasyButtonConfigFile, IEasyButton
    {
         //--------------//
        // Customization
        //--------------//

        protected virtual byte[] LoggingGetVarData_Snapshot()
        {
            // When timed snapshots are enabled, the stored full snapshot entry is returned as is
            // and no bus command is sent. Otherwise the data is fetched from the device below.
            if (UseTimedSnapshotForLogging)
                return Snapshot[SnapshotVars.Full];

            AEBusCmdData cmd;

            // ALTEVEL mode and the other mode fetch the same data with different commands. Only
            // the non-ALTEVEL command takes a parameter byte, written right after it.
            if (VFP.Lib.AppStatus.VFP_MODE == VFPMode.AE)
                cmd = new AEBusCmdData(0xDE);
            else
            {
                cmd = new AEBusCmdData(0xDB);
                cmd.WriteByte(7);
            }

            // Any nonzero result from Comm.Execute counts as a failure, and the caller then gets
            // the one-byte array {0xff} instead of reply data. A parser that reads more than one
            // byte at an offset into that array will get an exception from BitConverter.
            if (Comm.Execute(cmd, true) != 0)
                return new byte[] { 0xff };

            // Copies exactly ReceivedDataLength bytes into a new array, so the result is as long
            // as the reply and parse offsets are counted from the reply's first byte.
            byte[] data = new byte[cmd.ReceivedDataLength];
            Array.Copy(cmd.ReceivedData, data, data.Length);

            return data;
        }

        protected virtual byte[] LoggingGetVarData_CmdStandard(byte cmd, params byte[] param)
        {
            // The params bytes are written after the command byte in the order given, so a caller
            // can pass the command alone or with any number of argument bytes.
            AEBusCmdData cmdData = new AEBusCmdData(cmd);
            cmdData.WriteByteArray(param);

            // Uses the same failure rule as the snapshot fetch: a nonzero Execute result yields
            // {0xff}.
            if (Comm.Execute(cmdData, true) != 0)
                return new byte[] { 0xff };

            byte[] data = new byte[cmdData.ReceivedDataLength];
            Array.Copy(cmdData.ReceivedData, data, data.Length);

            return data;
        }

        protected virtual string LoggingParseVarData_Standard(byte[] data, int startIndex, Type type)
        {
            // Dispatches on Type.Name, so only these six exact CLR types are accepted. Any other
            // type, such as Double, Int64 or SByte, reaches the default branch and throws.
            // Multi-byte reads use BitConverter, which follows the machine's byte order
            // (little-endian on usual Windows hardware). startIndex plus the type's size must fit
            // in data, or BitConverter throws.
            switch (type.Name)
            {
                case "Byte":
                    // A single byte is printed as its unsigned value, 0 to 255.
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
                    // Single reads four bytes as an IEEE float. The string uses the current
                    // culture's number format.
                    return BitConverter.ToSingle(data, startIndex).ToString();
                default:
                    throw new Exception("Invalid Type");
            }
        }

        protected virtual string LoggingParseVarData_PowerSnapshot(byte[] data, int startIndex)
        {
            // Reads an unsigned 16-bit value at startIndex. With Features.HALO set it is divided
            // by 10, and the decimal type keeps the fraction: raw 1234 gives "123.4" rather than
            // the truncated 123 that integer division would give. Without HALO the raw "1234" is
            // returned.
            decimal var = BitConverter.ToUInt16(data, startIndex);

            if (Features.HALO)
                return (var / 10).ToString();
            else
                return var.ToString();
        }

        protected virtual string LoggingParseVarData_ImpedanceSnapshot(byte[] data, int startIndex)
        {
            // Reads a signed 32-bit value in hundredths. Raw 5025 gives "50.25" and raw -1550
            // gives "-15.5". Decimal division keeps these exact, with no float rounding.
            decimal var = BitConverter.ToInt32(data, startIndex);

            return (var / 100).ToString();
        }

        protected virtual string LoggingParseVarData_CodeList(byte[] data)
        {
            // Reads consecutive little-endian pairs from the start of data. The bound Length - 1
            // drops a trailing odd byte: 5 bytes give two codes, from bytes 0–1 and 2–3, and byte
            // 4 is ignored.
            List<ushort> list = new List<ushort>();

            for (int i = 0; i < data.Length - 1; i += 2)
            {
                list.Add(BitConverter.ToUInt16(data, i));
            }

            // Codes are joined with single spaces, so bytes 01 00 2C 01 give "1 300". An empty or
            // one-byte array produces no codes and falls through to "None".
            if (list.Count > 0)
                return String.Join(" ", list);

            return "None";
        }

        protected virtual string LoggingParseVarData_Temperatures(byte[] data, int startIndex)
        {
            // Reads a signed 16-bit value in tenths. Raw -125 gives "-12.5" and raw 253 gives
            // "25.3".
            decimal temps = BitConverter.ToInt16(data, startIndex);
            return string.Format("{0}", temps / 10);
        }

        protected virtual string LoggingParseVarData_PowerStatistics(byte[] data, int startIndex)
        {
            // Same scaling rule as the power snapshot parser, but it reads four unsigned bytes, so
            // raw values up to 4294967295 are accepted. With HALO, raw 100005 gives "10000.5".
            decimal var = BitConverter.ToUInt32(data, startIndex);

            if (Features.HALO)
                return (var / 10).ToString();
            else
                return var.ToString();
        }

        public override int GetOutputIsOn(ref bool on)
        {
            byte[] rdata;

            // The process status comes back through rdata. Its first byte holds the output state
            // bit that is tested below.
            int rtn = GetProcessStatus(out rdata);

            if (rtn == 0)
            {
                // Bit 5 of the first status byte is the output flag. 0x20 and 0x3F give true, 0x1F
                // gives false. When the status read fails, `on` keeps whatever value the caller
                // passed in.
                on = ((rdata[0] >> 5) & 0x01) == 1;
            }
            
            // The status call's return code is passed through unchanged, so 0 still means success
            // to callers.
            return rtn;
        }

        public virtual void SetupSmithChartPlots()
        {
            // The list is cleared first, so calling setup again rebuilds the plots instead of
            // appending duplicates.
            SmithChartPlots.Clear();

            // Dual pulsing gets two named plots: State 1 in red and State 0 in blue. Otherwise a
            // single unnamed red plot is fed by the State 1 getter.
            if (Features.DualPulsing)
            {
                SmithChartPlots.Add(new SmithChartPlot("State 1", System.Drawing.Color.Red, GetSmithChartValuesState1, 50, 0));
                SmithChartPlots.Add(new SmithChartPlot("State 0", System.Drawing.Color.Blue, GetSmithChartValuesState0, 50, 0));
            }
            else
                SmithChartPlots.Add(new SmithChartPlot("", System.Drawing.Color.Red, GetSmithChartValuesState1, 50, 0));
        }

        public virtual int GetSmithChartValuesState1(ref float real, ref float imaginary)
        {
            try
            {
                // Each impedance entry is a signed 32-bit value in hundredths, so raw 5025 becomes
                // 50.25f. A missing key or a too-short array throws and is caught, and the method
                // returns -1. If only the reactive read fails, real has already been overwritten.
                real = BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100f;
                imaginary = BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100f;

                return 0;
            }
            catch
            {
                return -1; //There was a communication issue of some sort
            }
        }

        public virtual int GetSmithChartValuesState0(ref float real, ref float imaginary)
        {
            try
            {
                // Same decoding as the State 1 getter, reading the State0 snapshot entries.
                real = BitConverter.ToInt32(Snapshot[SnapshotVars.State0RealImpedance], 0) / 100f;
                imaginary = BitConverter.ToInt32(Snapshot[SnapshotVars.State0ReactiveImpedance], 0) / 100f;

                return 0;
            }
            catch
            {
                return -1; //There was a communication issue of some sort
            }
        }

        // Customized for Dual Pulsing
        protected virtual void SetupMonitorVariables()
        {
            // The cast applies to the midpoint before the division by 1000, so the division is
            // integer and truncates. Min 1,000,000 and Max 3,000,000 give a midpoint of 2,000,000
            // and centerFreq 2000. A midpoint of 2,000,999 would also give 2000.
            int centerFreq = (int) ((MaxFrequency - MinFrequency) / 2 + MinFrequency) / 1000;

            // The list is cleared so that repeated setup calls replace the variables instead of
            // adding them again.
            MonitorVariables.Clear();

            // Dual pulsing adds 14 variables: eight power and setpoint traces on the left axis and
            // six frequency and impedance traces on the right. The standard branch adds seven.
            // State 0 traces reuse the State 1 layout in darker colours.
            if (Features.DualPulsing)
            {
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Pwr State 1", "Watts", true, 0, 1000, MonitorGetForwardPower, Color.Red, 1.0));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Pwr State 1", "Watts", false, 0, 1000, MonitorGetReflectedPower, Color.Orange, 1.0));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Pwr State 1", "Watts", true, 0, 1000, MonitorGetDeliveredPower, Color.Green, 1.0));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint State 1", "Watts", true, 0, 1000, MonitorGetSetpoint, Color.Blue, 1.0));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Pwr State 0", "Watts", false, 0, 1000, MonitorGetForwardPowerState0, Color.DarkRed, 1.0));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Pwr State 0", "Watts", false, 0, 1000, MonitorGetReflectedPowerState0, Color.DarkOrange, 1.0));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Pwr State 0", "Watts", false, 0, 1000, MonitorGetDeliveredPowerState0, Color.DarkGreen, 1.0));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint State 0", "Watts", false, 0, 1000, MonitorGetSetpointState0, Color.DarkBlue, 1.0));

                // Frequency traces are centred on centerFreq with 150 as the next argument.
                // Impedance traces pass 0.01 as the final argument, while power, setpoint and
                // frequency traces pass 1.0.
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency State 1", "Khz", true, centerFreq, 150, MonitorGetFrequency, Color.Orchid, 1.0));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Imp State 1", "Ohms", false, 0, 20, MonitorGetRealImpedance, Color.Pink, 0.01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Imp State 1", "Ohms", false, 0, 20, MonitorGetReactiveImpedance, Color.SaddleBrown, 0.01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency State 0", "Khz", false, centerFreq, 150, MonitorGetFrequencyState0, Color.DarkOrchid, 1.0));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Imp State 0", "Ohms", false, 0, 20, MonitorGetRealImpedanceState0, Color.Magenta, 0.01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Imp State 0", "Ohms", false, 0, 20, MonitorGetReactiveImpedanceState0, Color.Brown, 0.01));
            }
            else
            {
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Power", "Watts", true, 0, 1000, MonitorGetForwardPower, Color.Red, 1.0));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Power", "Watts", false, 0, 1000, MonitorGetReflectedPower, Color.Orange, 1.0));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Power", "Watts", true, 0, 1000, MonitorGetDeliveredPower, Color.Green, 1.0));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint", "Watts", true, 0, 1000, MonitorGetSetpoint, Color.Blue, 1.0));

                // These are the standard-mode counterparts of the State 1 traces above, with the
                // same getters, axes and arguments.
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency", "Khz", true, centerFreq, 150, MonitorGetFrequency, Color.Orchid, 1.0));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Impedance", "Ohms", false, 0, 20, MonitorGetRealImpedance, Color.Pink, 0.01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Impedance", "Ohms", false, 0, 20, MonitorGetReactiveImpedance, Color.SaddleBrown, 0.01));
            }

            // Temperature traces are added only in ALTEVEL mode. Their getters must be defined on
            // this device in the other partial files.
            if (VFP.Lib.AppStatus.VFP_MODE == VFPMode.AE)
            {
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Coldplate Temp", "°C", false, 0, 10, MonitorGetColdplateTemp, Color.GreenYellow, 1.0));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Water In Thermistor", "°C", false, 0, 10, MonitorGetWaterInThermistorTemp, Color.OrangeRed, 1.0));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Water Out Thermistor", "°C", false, 0, 10, MonitorGetWaterOutThermistorTemp, Color.DarkGray, 1.0));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "RF Control Temp 1", "°C", false, 0, 10, MonitorGetRFControlTemp1, Color.DarkCyan, 1.0));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "RF Control Temp 2", "°C", false, 0, 10, MonitorGetRFControlTemp2, Color.DeepPink, 1.0));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Ambient Thermistor", "°C", false, 0, 10, MonitorGetAmbientThermistorTemp, Color.MediumVioletRed, 1.0));
            }
        }

        public virtual int MonitorGetForwardPower(ref float value)
        {
            // Unlike the Smith chart getters, this getter checks the key first, so a missing entry
            // returns -1 without an exception and leaves value unchanged. The first two bytes are
            // read as unsigned. With HALO, raw 2500 becomes 250.0.
            if (Snapshot.ContainsKey(SnapshotVars.ForwardPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ForwardPower], 0);
                if (Features.HALO)
                    value = value / 10f;

                return 0;
            }

            return -1;
        }

        public virtual int MonitorGetReflectedPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReflectedPower))
            {
                // Same decoding as forward power: unsigned 16-bit, divided by 10 under HALO.
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ReflectedPower], 0);
                if (Features.HALO)
                    value = value / 10f;

                return 0;
            }

            return -1;
        }

        public virtual int MonitorGetDeliveredPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.DeliveredPower))
            {
                // Same decoding as forward power: unsigned 16-bit, divided by 10 under HALO.
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.DeliveredPower], 0);
                if (Features.HALO)
                    value = value / 10f;

                return 0;
            }

            return -1;
        }

        public virtual int MonitorGetSetpoint(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.Setpoint))
            {
                // The setpoint is stored like the power readings, so the same HALO division by 10
                // applies.
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.Setpoint], 0);
                if (Features.HALO)
                    value = value / 10f;

                return 0;
            }

            return -1;
        }

        public virtual int MonitorGetFrequency(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.Frequency))
            {
                // Frequency is read as an unsigned 32-bit value and passed on unscaled, with no
                // HALO division.
                value = BitConverter.ToUInt32(Snapshot[SnapshotVars.Frequency], 0);

                return 0;
            }

            return -1;
        }

        public virtual int MonitorGetRealImpedance(ref float value)
        {
            // Guards on RealImpedance; a missing entry returns -1 and leaves value untouched.
            if (Snapshot.ContainsKey(SnapshotVars.RealImpedance))
            {
                // Impedance is read here as a 32-bit value, as the Smith chart and logging read
                // the same snapshot entry.
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100f;

                return 0;
            }

            return -1;
        }

        public virtual int MonitorGetReactiveImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReactiveImpedance))
            {
                // Read as signed, so negative reactance passes through: raw -2300 becomes -23.0.
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100f;

                return 0;
            }

            return -1;
        }

        public virtual int MonitorGetForwardPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ForwardPower))
            {
                // This is the State 0 counterpart reading State0ForwardPower, with the same guard
                // and the same HALO rule.
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0ForwardPower], 0);
                if (Features.HALO)
                    value = value / 10f;

                return 0;
            }

            return -1;
        }

        public virtual int MonitorGetReflectedPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ReflectedPower))
            {
                // Reads State0ReflectedPower with the same 16-bit decoding and HALO division.
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0ReflectedPower], 0);
                if (Features.HALO)
                    value = value / 10f;

                return 0;
            }

            return -1;
        }

        public virtual int MonitorGetDeliveredPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0DeliveredPower))
            {
                // Reads State0DeliveredPower with the same 16-bit decoding and HALO division.
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0DeliveredPower], 0);
                if (Features.HALO)
                    value = value / 10f;

                return 0;
            }

            return -1;
        }

        public virtual int MonitorGetSetpointState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0Setpoint))
            {
                // Reads State0Setpoint and scales it like the State 1 setpoint.
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0Setpoint], 0);
                if (Features.HALO)
                    value = value / 10f;

                return 0;
            }

            return -1;
        }

        public virtual int MonitorGetFrequencyState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0Frequency))
            {
                // Reads State0Frequency as unsigned 32-bit, unscaled like the State 1 frequency.
                value = BitConverter.ToUInt32(Snapshot[SnapshotVars.State0Frequency], 0);

                return 0;
            }

            return -1;
        }
    }
}
