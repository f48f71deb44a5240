/*
 * Supplies the logging, live-monitor and fast-acquisition data paths for this generator device
 * within its partial class. Logging either returns the Full entry of the shared Snapshot or sends
 * a bus command and returns the reply bytes, with a one-byte array holding 0xFF when the command
 * fails. Parser methods then turn slices of those bytes into text, dividing by 10 when
 * Features.HALO is set and by 100 for impedance. Monitor getters decode single Snapshot entries
 * and return -1 when an entry is absent, and SetupMonitorVariables registers them as chart
 * channels, adding State 0 channels under dual pulsing. SetupFastDAQVariables sizes the scope axes
 * from MaxPower and the frequency range, and the forward-power fetcher rescales HALO page data in
 * place.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using AECommLibrary;
using VFP.Forms.Configuration;
using VFP.Forms.FastDAQ;
using VFP.Forms.Monitor;
using VFP.Forms.TuningLog;
using VFP.Lib;
using VFP.Tools;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.EEPROM;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Logging;
using VFP.Forms.Statistics;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;
using VFP.Forms.Main;

namespace VFP.Devices
{
    #region AE Devices

    internal partial class Device_7434711_A00 :
        AEDevice,
        IPowerOnOff, IControlMode, IRegulationModeMultiLevelPulsing, IRegulationMode,
        ISetpointDualLevelPulsing, ISetpoint, IPowerReadoutSingleDualPulsing,
        IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo,
        IGeneratorReadings, IFaultsWarnings, IFenneRo, IProcessStatus,
        IBasicViewDualPulsing, IBasicViewStandard,
        ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, IFrequencyBasicMemoryAndRampTime,
        IFrequencyBasicAndMemoryMode, IIgnitionMode, IFrequencyStepMultiLevelPulsing,
        IFrequencyStep, IFrequencyStepGain, IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersMultiLevelPulsing,
        IFrequencySkip, IConfigurableIgnitionMultiLevelPulsing,
        IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingAE, IPulsingMode, IPulsingParametersTenthsSimultaneousSend,
        ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus, IPulseMeasurementDelays, IMeasuredPulsingParameters,
        IPulsingCapabilities, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing,
        IPulseModulation, IPulseBoost, IPowerLimitsCorrectionCoeff, IPowerLimits, INetwork,
        IWatchdog, IIMDControl, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode,
        ISerialPort, IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing,
        IEditRecipe, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus,
        ICexControl, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration,
        IReflectedPowerTimer, IRealTimeClock, IDualPulsingParamConsolidated, IPINReadOnly,
        ISetpointChangeMaskTime, IUnlockedFaultLatchState, ISyncTech, IReflectionCoefficient,
        IPINEdit, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand,
        IFanSmokeDetector2, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCRailVoltage,
        IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
        ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IUserCardADC,
        IBuckADC, IBuckADC25, IMeasurementData, IMeasurementCorrectionFactors,
        IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditorDualPulsing, IDCSectionFPGA,
        IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor,
        IMeasurementDelayTimeDualPulsing, IDCFaultLog, IUserCardBase, IOutputLatchData,
        IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC,
        IReflectedPowerDAC, IDeliveredPowerDAC, IEEPROMDigitalSignature, IEEPROM,
        IConfigFile, ILogging, IMonitor, IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ,
        IResetStatistics, ISmithChart, IDataLogging, IInternalLoggingWithStatus,
        IInternalLogging, ILoggingEvent, ICommunicationLogging, ICustomerInternalDataLogging,
        ISweepLogWithPSync, ISweepLog, ITuningLogDualPulsing, ITuningLog,
        IDeviceConfig, IAutoRunDualPulsing, IAutoRun, IEasyButtonConfigFile, IEasyButton
    {
        #region Logging

        // Returns the raw bytes that the logging parsers slice. When UseTimedSnapshotForLogging is
        // set, no command is sent and the Full snapshot entry is returned as stored. Otherwise the
        // request is built per mode and the trimmed reply is returned, so the result length always
        // equals the device's reply length.
        protected virtual byte[] LoggingGetVarData_Snapshot()
        {
            if (UseTimedSnapshotForLogging) return Snapshot[SnapshotVars.Full];

            AEBusCmdData cmd;
            // The snapshot request depends on the application mode. In ALTEVEL mode it is command
            // 0xDE with no payload. Otherwise it is command 0xDB with the single parameter byte
            // 0x07.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                cmd = new AEBusCmdData(0xDE);
            }
            else
            {
                cmd = new AEBusCmdData(0xDB);
                cmd.WriteByte(0x07);
            }
            // Any nonzero status from Comm.Execute counts as failure. The caller then gets the
            // single byte 0xFF instead of an exception or an empty array, so it must tell failure
            // apart by the length or content of the result.
            if (Comm.Execute(cmd, true) != 0)
            {
                return new byte[] {0xFF};
            }
            // Only ReceivedDataLength bytes are copied, so the returned array is exactly the
            // payload size. A zero-length reply yields an empty array.
            byte[] result = new byte[cmd.ReceivedDataLength];
            Array.Copy(cmd.ReceivedData, result, result.Length);
            return result;
        }

        // Generic logging fetch. It sends command byte cmd with the param bytes appended in the
        // given order as payload, and returns the trimmed reply or {0xFF} on failure, the same as
        // the snapshot path.
        protected virtual byte[] LoggingGetVarData_CmdStandard(byte cmd, params byte[] param)
        {
            AEBusCmdData aeCmd = new AEBusCmdData(cmd);
            aeCmd.WriteByteArray(param);
            if (Comm.Execute(aeCmd, true) != 0)
            {
                return new byte[] {0xFF};
            }
            byte[] result = new byte[aeCmd.ReceivedDataLength];
            Array.Copy(aeCmd.ReceivedData, result, result.Length);
            return result;
        }

        // Dispatches on the CLR type's short Name, so only Byte, UInt16, UInt32, Int16, Int32 and
        // Single are accepted. Any other type, such as SByte or Double, throws. BitConverter reads
        // in machine byte order: on a little-endian host the bytes 0x34 0x12 at startIndex read as
        // UInt16 give "4660". Too few bytes after startIndex make BitConverter throw.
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
                default: throw new Exception("Invalid Type");
            }
        }

        /// <summary>
        /// Parse data from snapshot command for Power Values
        /// </summary>
        /// <param name="data">Data array from Snapshot command</param>
        /// <param name="startIndex">Starting Index of desired data</param>
        /// <returns>Value formatted for logging</returns>
        protected virtual string LoggingParseVarData_PowerSnapshot(byte[] data, int startIndex)
        {
            // The UInt16 is widened to decimal so the HALO division by 10 keeps its fraction. Raw
            // 1234 logs as "123.4" with HALO and as "1234" without it.
            decimal retVal = BitConverter.ToUInt16(data, startIndex);

            if (Features.HALO)
            {
                return (retVal / 10).ToString();
            }
            return retVal.ToString();
        }

        /// <summary>
        /// Parse data from snapshot command for Impedance Values
        /// </summary>
        /// <param name="data">Data array from Snapshot command</param>
        /// <param name="startIndex">Starting Index of desired data</param>
        /// <returns>Value formatted for logging</returns>
        protected virtual string LoggingParseVarData_ImpedanceSnapshot(byte[] data, int startIndex)
        {
            // The signed 32-bit raw value is scaled by 1/100 using the decimal literal, which
            // keeps the digits exact. Raw 5025 logs "50.25" and raw -75 logs "-0.75".
            return (BitConverter.ToInt32(data, startIndex) / 100m).ToString();
        }

        // Reads the whole array from index 0 as consecutive 16-bit codes and ignores
        // startIndex-style offsets. The bound data.Length - 1 drops a trailing odd byte, so 5
        // bytes give two codes. An empty or one-byte array, including the {0xFF} failure result,
        // logs "None".
        protected virtual string LoggingParseVarData_CodeList(byte[] data)
        {
            List<ushort> codeList = new List<ushort>();
            for (int i = 0; i < data.Length - 1; i += 2)
            {
                codeList.Add(BitConverter.ToUInt16(data, i));
            }
            // Joins the codes as space-separated decimal numbers. For example, the little-endian
            // bytes 01 00 2C 01 give "1 300".
            return codeList.Count > 0 ? String.Join(" ", codeList) : "None";
        }

        protected virtual string LoggingParseVarData_Temperatures(byte[] data, int startIndex)
        {
            // The signed 16-bit value is in tenths. Decimal division gives raw -35 → "-3.5" and
            // raw 250 → "25", with no trailing ".0".
            decimal tempC = BitConverter.ToInt16(data, startIndex);
            return $"{tempC / 10}";
        }

        protected virtual string LoggingParseVarData_PowerStatistics(byte[] data, int startIndex)
        {
            // Same scaling as the power snapshot parser, but it reads an unsigned 32-bit value, so
            // readings above 65535 are representable. With HALO, raw 100005 logs "10000.5".
            decimal retVal = BitConverter.ToUInt32(data, startIndex);

            if (Features.HALO)
            {
                return (retVal / 10).ToString();
            }
            return retVal.ToString();
        }

        #endregion

        // Output state is bit 5 of the first process-status byte. A status byte of 0x20 or 0x3F
        // gives true, and 0x1F gives false. When GetProcessStatus returns nonzero, on is left
        // unchanged, so callers must check the return value before trusting it.
        public override int GetOutputIsOn(ref bool on)
        {
            byte[] receiveData;
            int retVal = GetProcessStatus(out receiveData);
            if (retVal == 0)
            {
                on = ((receiveData[0] >> 5) & 0x01) == 0x01;
            }
            return retVal;
        }

        #region Monitor

        protected virtual void SetupMonitorVariables()
        {
            // The frequency-axis start is the midpoint of the device range divided by 1000, with
            // the cast and integer division truncating. For example, limits 2,000,000 and
            // 2,400,000 give (200,000 + 2,000,000)/1000 = 2200.
            int firstFreq = (int)((MaxFrequency - MinFrequency)/2 + MinFrequency)/1000;

            // Clearing first means that calling this again rebuilds the list instead of appending
            // duplicate channels.
            MonitorVariables.Clear();

            // Dual pulsing registers 14 channels. The State 1 channels reuse the single-state
            // getters, and the State 0 channels use the State0 snapshot keys. The fourth argument
            // is true only for State 1 forward, delivered, setpoint and frequency.
            if (Features.DualPulsing)
            {
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Pwr State 1", "Watts", true, 0, 1000,
                    MonitorGetForwardPower, Color.Red, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Pwr State 1", "Watts", false, 0, 1000,
                    MonitorGetReflectedPower, Color.Orange, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Pwr State 1", "Watts", true, 0, 1000,
                    MonitorGetDeliveredPower, Color.Green, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint State 1", "Watts", true, 0, 1000,
                    MonitorGetSetpoint, Color.Blue, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Pwr State 0", "Watts", false, 0, 1000,
                    MonitorGetForwardPowerState0, Color.DarkRed, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Pwr State 0", "Watts", false, 0, 1000,
                    MonitorGetReflectedPowerState0, Color.DarkOrange, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Pwr State 0", "Watts", false, 0, 1000,
                    MonitorGetDeliveredPowerState0, Color.DarkGreen, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint State 0", "Watts", false, 0, 1000,
                    MonitorGetSetpointState0, Color.DarkBlue, 1));
                // Frequency channels pass firstFreq and 150 where the power channels pass 0 and
                // 1000. Impedance channels pass 0 and 20, with 0.01 as the last argument instead
                // of 1.
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency State 1", "Khz", true, firstFreq, 150,
                    MonitorGetFrequency, Color.Orchid, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Imp State 1", "Ohms", false, 0, 20,
                    MonitorGetRealImpedance, Color.Pink, 0.01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Imp State 1", "Ohms", false, 0, 20,
                    MonitorGetReactiveImpedance, Color.SaddleBrown, 0.01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency State 0", "Khz", false, firstFreq, 150,
                    MonitorGetFrequencyState0, Color.DarkOrchid, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Imp State 0", "Ohms", false, 0, 20,
                    MonitorGetRealImpedanceState0, Color.Magenta, 0.01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Imp State 0", "Ohms", false, 0, 20,
                    MonitorGetReactiveImpedanceState0, Color.Brown, 0.01));
            }
            else
            {
                // Without dual pulsing, only the seven State 1 channels are registered, under
                // plain names and with the same getters, axes, flags and colours.
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Power", "Watts", true, 0, 1000,
                    MonitorGetForwardPower, Color.Red, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Power", "Watts", false, 0, 1000,
                    MonitorGetReflectedPower, Color.Orange, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Power", "Watts", true, 0, 1000,
                    MonitorGetDeliveredPower, Color.Green, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint", "Watts", true, 0, 1000,
                    MonitorGetSetpoint, Color.Blue, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency", "Khz", true, firstFreq, 150,
                    MonitorGetFrequency, Color.Orchid, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Impedance", "Ohms", false, 0, 20,
                    MonitorGetRealImpedance, Color.Pink, 0.01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Impedance", "Ohms", false, 0, 20,
                    MonitorGetReactiveImpedance, Color.SaddleBrown, 0.01));
            }

        }

        // Each monitor getter follows one pattern. It looks up its Snapshot key, decodes from
        // offset 0, stores the result in value and returns 0. When the key is missing it returns
        // -1 and leaves value untouched. Power is unsigned 16-bit, divided by 10 under HALO, so
        // raw 1500 becomes 150.
        public virtual int MonitorGetForwardPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ForwardPower))
            {
                byte[] data = Snapshot[SnapshotVars.ForwardPower];
                value = BitConverter.ToUInt16(data, 0);

                if (Features.HALO)
                {
                    value /= 10f;
                }
                return 0;
            }
            return -1;
        }

        // Same decoding as forward power, applied to the reflected-power entry: raw 37 gives 37,
        // or 3.7 under HALO.
        public virtual int MonitorGetReflectedPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReflectedPower))
            {
                byte[] data = Snapshot[SnapshotVars.ReflectedPower];
                value = BitConverter.ToUInt16(data, 0);

                if (Features.HALO)
                {
                    value /= 10f;
                }
                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetDeliveredPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.DeliveredPower))
            {
                byte[] data = Snapshot[SnapshotVars.DeliveredPower];
                value = BitConverter.ToUInt16(data, 0);

                if (Features.HALO)
                {
                    value /= 10f;
                }
                return 0;
            }
            return -1;
        }

        // The setpoint uses the same 16-bit encoding and HALO scaling as the power readings, so it
        // plots on the same left axis in matching units.
        public virtual int MonitorGetSetpoint(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.Setpoint))
            {
                byte[] data = Snapshot[SnapshotVars.Setpoint];
                value = BitConverter.ToUInt16(data, 0);

                if (Features.HALO)
                {
                    value /= 10f;
                }
                return 0;
            }
            return -1;
        }

        // Read as unsigned 32 bits with no HALO scaling. A float holds integers exactly only up to
        // 16,777,216, so larger raw values are rounded to the nearest representable float.
        public virtual int MonitorGetFrequency(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.Frequency))
            {
                byte[] data = Snapshot[SnapshotVars.Frequency];
                value = BitConverter.ToUInt32(data, 0);
                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetRealImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.RealImpedance))
            {
                byte[] data = Snapshot[SnapshotVars.RealImpedance];
                // The single-state impedance is read as a 32-bit signed value, as the State 0
                // impedance getters read theirs. Example: the raw value -250 gives -2.5 ohms.
                value = BitConverter.ToInt32(data, 0) / 100f;
                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetReactiveImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReactiveImpedance))
            {
                byte[] data = Snapshot[SnapshotVars.ReactiveImpedance];
                // Decoded exactly like real impedance. Raw 1234 gives 12.34, and negative raw
                // values give negative reactance.
                value = BitConverter.ToInt32(data, 0) / 100f;
                return 0;
            }
            return -1;
        }

        // The State 0 getters mirror the State 1 ones but read the State0 snapshot keys. Only the
        // dual-pulsing branch of SetupMonitorVariables registers them.
        public virtual int MonitorGetForwardPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ForwardPower))
            {
                byte[] data = Snapshot[SnapshotVars.State0ForwardPower];
                value = BitConverter.ToUInt16(data, 0);

                if (Features.HALO)
                {
                    value /= 10f;
                }
                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetReflectedPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ReflectedPower))
            {
                byte[] data = Snapshot[SnapshotVars.State0ReflectedPower];
                value = BitConverter.ToUInt16(data, 0);

                if (Features.HALO)
                {
                    value /= 10f;
                }
                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetDeliveredPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0DeliveredPower))
            {
                byte[] data = Snapshot[SnapshotVars.State0DeliveredPower];
                value = BitConverter.ToUInt16(data, 0);

                if (Features.HALO)
                {
                    value /= 10f;
                }
                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetSetpointState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0Setpoint))
            {
                byte[] data = Snapshot[SnapshotVars.State0Setpoint];
                value = BitConverter.ToUInt16(data, 0);

                if (Features.HALO)
                {
                    value /= 10f;
                }
                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetFrequencyState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0Frequency))
            {
                byte[] data = Snapshot[SnapshotVars.State0Frequency];
                // Unsigned 32-bit with no scaling, the same as MonitorGetFrequency.
                value = BitConverter.ToUInt32(data, 0);
                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetRealImpedanceState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0RealImpedance))
            {
                byte[] data = Snapshot[SnapshotVars.State0RealImpedance];
                // Signed 32-bit divided by 100. Raw -250 gives -2.5.
                value = BitConverter.ToInt32(data, 0) / 100f;
                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetReactiveImpedanceState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ReactiveImpedance))
            {
                byte[] data = Snapshot[SnapshotVars.State0ReactiveImpedance];
                value = BitConverter.ToInt32(data, 0) / 100f;
                return 0;
            }
            return -1;
        }
        #endregion Monitor

        #region FastDAQ

        protected override void SetupFastDAQVariables()
        {
            // Cleared before rebuilding, so repeated setup never duplicates FastDAQ channels.
            FastDAQVariables.Clear();

            // Finds the smallest scope level from 0 to 19 whose value times 10 reaches twice
            // MaxPower. If no level qualifies, the loop exits with exponY = 20, and that value is
            // still passed on.
            int exponY = 0;
            for (; exponY < 20; exponY++)
            {
                if (ScopeTools.ScopeLevelToValue(exponY)*10 >= MaxPower*2) break;
            }

            int exponX;

            // span is the frequency range in thousands, and startKhz starts half a span below the
            // minimum. Limits 2,000,000 and 2,400,000 give span 400 and startKhz 2000 - 200 =
            // 1800. Both values use unsigned integer arithmetic.
            uint span = (MaxFrequency - MinFrequency)/1000;
            uint startKhz = (MinFrequency/1000) - span/2;

            // Same level search as for power, but against twice the span. With span 400, it picks
            // the first level whose value times 10 is at least 800.
            for (exponX = 0; exponX < 20; exponX++)
            {
                if (ScopeTools.ScopeLevelToValue(exponX)*10 >= span*2) break;
            }

            // Under HALO, power channels are declared as float with trailing numbers 0, 9, 0,
            // 10000. Without HALO they are uint with -1, 9, -5000, 10000. The float type matches
            // GetForwardPowerFastDAQ, which rewrites each HALO sample as a float. The gamma
            // channels also use different trailing numbers in each branch.
            if (Features.HALO)
            {
                FastDAQVariables.Add(new FastDAQVariable("Forward Power", "Watts", 0, exponY,
                    GetForwardPowerFastDAQ, typeof (float), Color.DarkBlue, AxisSelection.Left, 0, 9, 0, 10000));
                FastDAQVariables.Add(new FastDAQVariable("Reflected Power", "Watts", 0, exponY,
                    GetReflectedPowerFastDAQ, typeof (float), Color.DarkGoldenrod, AxisSelection.Left, 0, 9, 0, 10000));
                FastDAQVariables.Add(new FastDAQVariable("Frequency", "kHz", startKhz, exponX,
                    GetFrequencyFastDAQ, typeof (uint), Color.DarkGreen, AxisSelection.Left, 0, 12, 0, 100000));
                FastDAQVariables.Add(new FastDAQVariable("Gamma Real", "", -1, -2,
                    GetGammaRealFastDAQ, typeof (float), Color.DarkViolet, AxisSelection.Right, -6, -1, -2, 2));
                FastDAQVariables.Add(new FastDAQVariable("Gamma Imaginary", "", -1, -2,
                    GetGammaImaginaryFastDAQ, typeof (float), Color.DarkRed, AxisSelection.Right, -6, -1, -2, 2));
            }
            else
            {
                FastDAQVariables.Add(new FastDAQVariable("Forward Power", "Watts", 0, exponY,
                    GetForwardPowerFastDAQ, typeof (uint), Color.DarkBlue, AxisSelection.Left, -1, 9, -5000, 10000));
                FastDAQVariables.Add(new FastDAQVariable("Reflected Power", "Watts", 0, exponY,
                    GetReflectedPowerFastDAQ, typeof (uint), Color.DarkGoldenrod, AxisSelection.Left, -1, 9, -5000,
                    10000));
                FastDAQVariables.Add(new FastDAQVariable("Frequency", "kHz", startKhz, exponX,
                    GetFrequencyFastDAQ, typeof (uint), Color.DarkGreen, AxisSelection.Left, 0, 12, 0, 100000));
                FastDAQVariables.Add(new FastDAQVariable("Gamma Real", "", -1, -2,
                    GetGammaRealFastDAQ, typeof (float), Color.DarkViolet, AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new FastDAQVariable("Gamma Imaginary", "", -1, -2,
                    GetGammaImaginaryFastDAQ, typeof (float), Color.DarkRed, AxisSelection.Right, -4, 0, -2, 2));
            }
        }

        public virtual int GetForwardPowerFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            // Fetches the requested page of channel 1, and maxPage comes back by ref. Under HALO,
            // each 4-byte slot is read as UInt32, divided by 10 as float, and the float's bytes
            // overwrite the same slot, so raw 2500 becomes 250.0f. The loop assumes the data
            // length is a multiple of 4, because BitConverter throws on a shorter tail.
            int retVal = GetFastDAQData(1, page, ref data, ref maxPage);
            if (retVal == 0 && Features.HALO)
            {
                for (int i = 0; i < data.Length; i += 4)
                {
                    Array.Copy(BitConverter.GetBytes((BitConverter.ToUInt32(data, i))/10f), 0, data, i, 4);
                }
            }
            return retVal;
        }

        #endregion
    }

    #endregion
}
