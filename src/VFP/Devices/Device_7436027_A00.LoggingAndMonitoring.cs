/*
 * Provides this device's logging reads, live monitor series, FastDAQ capture channels,
 * output-state query and basic write commands. The logging readers fetch raw bytes, either from
 * cached snapshots or by sending a bus command, and the LoggingParseVarData helpers turn those
 * bytes into display strings. SetupMonitorVariables and SetupFastDAQVariables build the variable
 * lists that the monitor and FastDAQ forms use, wiring each entry to a getter here. Those getters
 * decode per-state snapshot values or FastDAQ pages, dividing power by 10 when the HALO feature is
 * set. The setters build AEBusCmdData frames and return the Comm.Execute result, where 0 means
 * success; some also update a cached property, but only on success.
 */
using System;
using System.Threading;
using VFP.Lib;
using AECommLibrary;
using VFP.Tools;
using VFP.Forms;

namespace VFP.Devices
{
    /// <summary>
    /// MLP (Multi-Level Pulsing)
    /// </summary>
    internal partial class Device_7436027_A00 :
        AEDevice,
        Forms.Main.IMLPMainControlGroup,
        Forms.Main.Input.IMLPStateCount,
        Forms.Main.Input.IPowerOnOff,
        Forms.Main.Input.IControlMode,
        Forms.Main.Input.IRegulationModeMLP,
        Forms.Main.Input.ISetpointMLP,
        Forms.Main.Readout.IPowerReadoutMLP,
        Forms.Main.Readout.IFrequencyReadoutMLP,
        Forms.Main.Readout.IExternalReadbackBias,
        Forms.Main.Info.IUnitInfo,
        Forms.Main.Info.IFenneRo,
        Forms.Main.Info.IProcessStatus,
        Forms.Main.Info.IGeneratorReadings,
        Forms.Main.Info.IFaultsWarnings,
        Forms.Configuration.IMLPDevice,
        Forms.Configuration.Frequency.IFrequencyBasicMLP,
        Forms.Configuration.Frequency.ITuningParametersMLP,
        Forms.Configuration.Frequency.ITuningStartModeMLP,
        Forms.Configuration.Frequency.IFrequencySkipMLP,
        Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        Forms.Configuration.Frequency.IModelBasedMLPDirection,
        Forms.Configuration.Frequency.IModelBasedMLP,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        Forms.Configuration.Pulsing.IPulsingParametersMLP,
        Forms.Configuration.Pulsing.IMeasuredPulseStateDurationControl,
        Forms.Configuration.Pulsing.IPowerEdgeRampingMLP,
        Forms.Configuration.Pulsing.IFrequencyEdgeRampingMLP,
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        Forms.Configuration.Limits.IPowerLimits,
        Forms.Configuration.Limits.IPowerLimitsMinusExternal,
        Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        Forms.Configuration.ArcManagement.IArcStatus,
        Forms.Configuration.SerialPort.ISerialPort,
        Forms.Configuration.Network.INetwork,
        Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        Forms.Configuration.UserCard.IUserCardLowScale,
        Forms.Configuration.UserCard.IUserCardConfiguration,
        Forms.Configuration.CEX.ICexControl,
        Forms.Configuration.RTC.IRealTimeClock,
        Forms.Configuration.ReflectedPower.IReflectedPowerTimer,
        Forms.Configuration.Watchdog.IWatchdog,
        Forms.Configuration.IMD.IIMDControl,
        Forms.Configuration.PIN.IPINReadOnly,
        Forms.Configuration.PIN.IExtendedPINReadOnly,
        Forms.Technical.PIN.ITemporaryPINEdit,
        Forms.Technical.PIN.IPINEdit,
        Forms.Technical.PIN.IExtendedTemporaryPINEdit,
        Forms.Technical.PIN.IExtendedPINEdit,
        Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        Forms.Technical.Fan.IFanOperation4,
        Forms.Technical.Fan.IFanSpeed4SingleCommand,
        Forms.Technical.Fan.IFanSmokeDetector2,
        Forms.Technical.DCSection.IACLine3Phase,
        Forms.Technical.DCSection.IDCVoltageOffsetCalibration,
        Forms.Technical.DCSection.IDCCurrentOffsetCalibration,
        Forms.Technical.CEX.IPhaseOffsetCalibration,
        Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        Forms.Technical.CEX.IOutputPhaseCalibrationValue,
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
        Forms.Technical.DMA.IRegisterEditor32BitMLP,
        Forms.Technical.DMA.IZynqRegisterSection,
        Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientDualInverter,
        Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient,
        Forms.Technical.Thermistor.IAirFlowCFM,
        Forms.Technical.Thermistor.IThermistorDeltaTemperature,
        Forms.Technical.Thermistor.IThermistorResistanceCorrection,
        Forms.EEPROM.IEEPROMDigitalSignature,
        Forms.EEPROM.IEEPROM,
        Forms.Logging.IMLPLogging,
        Forms.Logging.ILogging,
        Forms.SmithChart.ISmithChartMLP,
        Forms.Statistics.IStatisticsDisplay,
        Forms.Monitor.IMonitorMLP,
        Forms.Monitor.IMonitor,
        Forms.DataLogging.IDataLogging,
        Forms.DataLogging.IInternalLoggingWithStatus,
        Forms.DataLogging.IInternalLogging,
        Forms.DataLogging.ILoggingEvent,
        Forms.DataLogging.ICommunicationLogging,
        Forms.DataLogging.ICustomerInternalDataLogging,
        Forms.SweepLog.ISweepLogWithPSync,
        Forms.SweepLog.ISweepLog,
        Forms.FastDAQ.IFastDAQThresholdStateTriggersDebug,
        Forms.FastDAQ.IFastDAQThresholdTriggersDebug,
        Forms.FastDAQ.IFastDAQThresholdTriggers,
        Forms.FastDAQ.IFastDAQ,
        Forms.FastDAQ.IFastDAQThresholdStateTriggers,
        Forms.ResetStatistics.IResetStatistics,
        Forms.ConfigFileEditor.IConfigFile
    {
        /// <summary>
        /// Set to true if the device uses the same TimedSnapshot for both logging and monitoring, otherwise set to false to use the raw data commands.
        /// </summary>
        public bool UseTimedSnapshotForLogging { get; set; }

        #region Logging and monitoring

        /// <summary>
        /// Gets a byte command to be executed to get data for logging.  Usually, this is a snapshot since we have to get all data at once.
        /// </summary>
        /// <returns>The bytes to be appended after the command type byte.</returns>
        protected virtual byte[] LoggingGetVarData_Snapshot()
        {
            // When timed snapshots are used, no command is sent: the Full entry of the shared
            // Snapshot collection is returned, so logging and monitoring read the same sample.
            if (this.UseTimedSnapshotForLogging)
            {
                return this.Snapshot[SnapshotVars.Full];
            }
            else
            {
                AECommLibrary.AEBusCmdData cmd;
                // The command number depends on the application mode: AE mode sends 222 and any
                // other mode sends 219. The payload is the same either way.
                if (AppStatus.VFP_MODE == VFPMode.AE)
                {
                    cmd = new AECommLibrary.AEBusCmdData(222);
                }
                else
                {
                    cmd = new AECommLibrary.AEBusCmdData(219);
                }
                // Three 16-bit zero words are written. For command 219 this is the same request
                // that LoggingGetVarData_StateSnapshot builds for state 0.
                cmd.WriteUShort(0);
                cmd.WriteUShort(0);
                cmd.WriteUShort(0);
                // Execute returns 0 on success. The reply is then copied into a new array of
                // exactly ReceivedDataLength bytes, so the caller gets only the bytes this reply
                // reported.
                if (Comm.Execute(cmd, true) == 0)
                {
                    byte[] retVal = new byte[cmd.ReceivedDataLength];
                    Array.Copy(cmd.ReceivedData, retVal, retVal.Length);
                    return retVal;
                }
                else
                {
                    // Failure is reported as a one-element array holding 0xFF, not as an
                    // exception. LoggingParseVarData_CodeList turns this array into "None" because
                    // it holds fewer than two bytes.
                    return new byte[] { 0xFF };
                }
            }
        }

        // Returns the raw snapshot bytes for one pulse state. It either reads the cached
        // StateSnapshots entry or queries the device, and uses the same 0xFF failure convention as
        // the full snapshot.
        protected virtual byte[] LoggingGetVarData_StateSnapshot(int state)
        {
            if (this.UseTimedSnapshotForLogging)
            {
                // The state number indexes the cached per-state snapshots directly, and the Full
                // entry holds every variable of that state.
                return this.StateSnapshots[state][SnapshotVars.Full];
            }
            else
            {
                // This request always uses command 219, whatever the VFP mode. The full-snapshot
                // request, by contrast, switches to 222 in AE mode.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(219);
                cmd.WriteUShort(0);
                // The state goes in the middle word, between two zero words. The cast to ushort
                // keeps the low 16 bits, so 3 is sent as 3 and -1 would be sent as 65535.
                cmd.WriteUShort((ushort)state);
                cmd.WriteUShort(0);
                if (Comm.Execute(cmd, true) == 0)
                {
                    byte[] retVal = new byte[cmd.ReceivedDataLength];
                    Array.Copy(cmd.ReceivedData, retVal, retVal.Length);
                    return retVal;
                }
                else
                {
                    return new byte[] { 0xFF };
                }
            }
        }

        // Sends any command byte with the given parameter bytes and returns the reply bytes. On a
        // non-zero Execute result it returns the single-byte 0xFF array, as the snapshot readers
        // do.
        protected virtual byte[] LoggingGetVarData_CmdStandard(byte cmd, params byte[] param)
        {
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(cmd);
            // The parameters are appended exactly as given. An empty params list sends the bare
            // command byte.
            command.WriteByteArray(param);
            if (Comm.Execute(command, true) == 0)
            {
                byte[] retVal = new byte[command.ReceivedDataLength];
                Array.Copy(command.ReceivedData, retVal, retVal.Length);
                return retVal;
            }
            else
            {
                return new byte[] { 0xFF };
            }
        }

        /// <summary>
        /// Parses data obtained from LoggingGetVarData_CmdStandard to a string of the appropriate type.
        /// </summary>
        /// <param name="data">The data to be parsed.</param>
        /// <param name="startIndex">The start of the data.</param>
        /// <param name="type">What type the data should be.</param>
        protected virtual string LoggingParseVarData_Standard(byte[] data, int startIndex, Type type)
        {
            // The switch matches on the short type name with no namespace. Byte reads one byte,
            // the 16-bit types read two bytes and the 32-bit types and Single read four bytes, all
            // starting at startIndex in host byte order. Any other type, such as Double or SByte,
            // throws "Invalid Type", and too few bytes after startIndex make BitConverter throw.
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
                    // Single and the integer types are formatted with the current culture's
                    // ToString, so the decimal separator follows the machine settings.
                    return BitConverter.ToSingle(data, startIndex).ToString();
                default:
                    throw new Exception("Invalid Type");
            }
        }

        // Reads a 32-bit unsigned power value at startIndex. With the HALO feature the value is
        // treated as tenths and divided by 10; otherwise it is returned as is.
        protected virtual string LoggingParseVarData_PowerSnapshot(byte[] data, int startIndex)
        {
            // Converting to decimal makes the division by 10 exact. For example, raw 12345 gives
            // "1234.5" with HALO and "12345" without it.
            decimal retval = BitConverter.ToUInt32(data, startIndex);
            if (this.Features.HALO)
            {
                return (retval / 10).ToString();
            }
            else
            {
                return retval.ToString();
            }
        }

        protected virtual string LoggingParseVarData_ImpedanceSnapshot(byte[] data, int startIndex)
        {
            // The signed 32-bit value is in hundredths. For example, raw -2550 becomes "-25.5",
            // and raw 1234 becomes "12.34".
            decimal retval = BitConverter.ToInt32(data, startIndex);
            return (retval / 100).ToString();
        }

        // Turns a reply into a space-separated list of 16-bit codes, or "None" when it holds no
        // complete code.
        protected virtual string LoggingParseVarData_CodeList(byte[] data)
        {
            System.Collections.Generic.List<UInt16> retval = new System.Collections.Generic.List<UInt16>();
            // The loop steps two bytes at a time and stops before a lone trailing byte. A 5-byte
            // reply yields two codes and ignores the fifth byte, while a 0-byte or 1-byte reply
            // yields none.
            for (int i = 0; i < data.Length - 1; i += 2)
            {
                retval.Add(BitConverter.ToUInt16(data, i));
            }
            // Both an empty reply and the one-byte 0xFF failure array give "None" here, so a
            // failed read and an empty code list look the same to the caller.
            if (retval.Count > 0)
            {
                return string.Join(" ", retval);
            }
            else
            {
                return "None";
            }
        }

        // Like LoggingParseVarData_Standard, but the value is divided by 10 and formatted as a
        // decimal. Byte is not among the accepted types, so passing it throws "Invalid Type".
        protected virtual string LoggingParseVarData_Tenths(byte[] data, int startIndex, Type type)
        {
            // The initial zero is overwritten by every case that does not throw, so it is never
            // returned.
            decimal retval = new decimal();
            switch (type.Name)
            {
                case "UInt16":
                    retval = BitConverter.ToUInt16(data, startIndex) / (decimal)10;
                    break;
                case "UInt32":
                    retval = BitConverter.ToUInt32(data, startIndex) / (decimal)10;
                    break;
                case "Int16":
                    retval = BitConverter.ToInt16(data, startIndex) / (decimal)10;
                    break;
                case "Int32":
                    retval = BitConverter.ToInt32(data, startIndex) / (decimal)10;
                    break;
                case "Single":
                    // Casting a float to decimal throws OverflowException for NaN, infinity or
                    // values beyond the decimal range, before the division runs.
                    retval = (decimal)BitConverter.ToSingle(data, startIndex) / (decimal)10;
                    break;
                default:
                    throw new Exception("Invalid Type");
            }
            // For example, Int16 raw -15 gives "-1.5", and UInt32 raw 2000 gives "200".
            return retval.ToString();
        }

        #endregion

        #region VFP2.0

        // Derives the output state from the process status bytes. The on flag is written only when
        // GetProcessStatus returns 0, so on any error it keeps the caller's value, and the error
        // code is returned either way.
        public override int GetOutputIsOn(ref bool on)
        {
            byte[] data;
            int error = GetProcessStatus(out data);
            if (error == 0)
            {
                // The output-on flag is bit 5 of the first status byte. For example, 0x24 gives
                // (0x24 >> 5) & 1 = 1, so on is true, while 0x1F gives 0, so on is false.
                on = ((data[0] >> 5) & 1) == 1;
            }
            return error;
        }

        #endregion

        #region Monitor/FastDAQ Variables

        // Rebuilds the monitor series list: four power series on the left axis and frequency and
        // impedance series on the right. Each series is bound to one of the MonitorGet methods,
        // which the monitor calls with a pulse state.
        protected virtual void SetupMonitorVariables()
        {
            // This is the midpoint of the frequency range divided by 1000. For example, Min
            // 1,800,000 and Max 2,200,000 give (400,000 / 2 + 1,800,000) / 1000 = 2000. The
            // frequency series uses this value in place of the 0 that the other series pass.
            int MonitorFrequencyMin = (int)((this.MaxFrequency - this.MinFrequency) / 2 + this.MinFrequency) / 1000;

            // The list is cleared first so that calling this again replaces the series rather than
            // adding duplicates.
            this.MonitorVariables.Clear();
            // The forward, delivered and setpoint series pass true and the reflected series passes
            // false for the same boolean argument. All four power series share the 0 to 1000
            // range.
            this.MonitorVariables.Add(new VFP.Forms.Monitor.MonitorMLPVariable(VFP.Forms.Monitor.MonitorAxis.Left, "Forward Pwr", "Watts", true, 0, 1000, this.MonitorGetForwardPower, System.Drawing.Color.Red, 1));
            this.MonitorVariables.Add(new VFP.Forms.Monitor.MonitorMLPVariable(VFP.Forms.Monitor.MonitorAxis.Left, "Reflected Pwr", "Watts", false, 0, 1000, this.MonitorGetReflectedPower, System.Drawing.Color.Orange, 1));
            this.MonitorVariables.Add(new VFP.Forms.Monitor.MonitorMLPVariable(VFP.Forms.Monitor.MonitorAxis.Left, "Delivered Pwr", "Watts", true, 0, 1000, this.MonitorGetDeliveredPower, System.Drawing.Color.Green, 1));
            this.MonitorVariables.Add(new VFP.Forms.Monitor.MonitorMLPVariable(VFP.Forms.Monitor.MonitorAxis.Left, "Setpoint", "Watts", true, 0, 1000, this.MonitorGetSetpoint, System.Drawing.Color.Blue, 1));

            this.MonitorVariables.Add(new VFP.Forms.Monitor.MonitorMLPVariable(VFP.Forms.Monitor.MonitorAxis.Right, "Frequency", "Khz", true, MonitorFrequencyMin, 150, this.MonitorGetFrequency, System.Drawing.Color.Orchid, 1));
            // The impedance series pass 0.01 as the last argument, where the other series pass 1.
            // Their getters already turn raw hundredths into ohms.
            this.MonitorVariables.Add(new VFP.Forms.Monitor.MonitorMLPVariable(VFP.Forms.Monitor.MonitorAxis.Right, "Real Imp", "Ohms", false, 0, 20, this.MonitorGetRealImpedance, System.Drawing.Color.Pink, 0.01));
            this.MonitorVariables.Add(new VFP.Forms.Monitor.MonitorMLPVariable(VFP.Forms.Monitor.MonitorAxis.Right, "Reactive Imp", "Ohms", false, 0, 20, this.MonitorGetReactiveImpedance, System.Drawing.Color.SaddleBrown, 0.01));
        }

        // Each getter receives the pulse state chosen by the monitor and reads a single snapshot
        // variable for it. MonitorGetForwardPower, MonitorGetReflectedPower,
        // MonitorGetDeliveredPower and MonitorGetSetpoint decode the value the same way.
        public virtual int MonitorGetForwardPower(int state, ref float value)
        {
            byte[] data = new byte[0];
            // Each monitor getter reads its value from the per-state snapshot. It returns 0
            // on success and -1 when the variable cannot be read, leaving value unchanged on
            // failure.
            if (GetStateSnapshotValue(state, SnapshotVars.ForwardPower, out data))
            {
                // Only the first two bytes of the value are read, as an unsigned 16-bit number.
                // With HALO, raw 1505 becomes 150.5; without HALO it stays 1505.
                value = System.BitConverter.ToUInt16(data, 0);
                if (this.Features.HALO)
                {
                    value /= 10f;
                }
                return 0;
            }
            else
            {
                return -1;
            }
        }

        // Same decoding as forward power, applied to the reflected power variable.
        public virtual int MonitorGetReflectedPower(int state, ref float value)
        {
            byte[] data = new byte[0];
            if (GetStateSnapshotValue(state, SnapshotVars.ReflectedPower, out data))
            {
                value = System.BitConverter.ToUInt16(data, 0);
                if (this.Features.HALO)
                {
                    value /= 10f;
                }
                return 0;
            }
            else
            {
                return -1;
            }
        }

        // Same decoding as forward power, applied to the delivered power variable.
        public virtual int MonitorGetDeliveredPower(int state, ref float value)
        {
            byte[] data = new byte[0];
            if (GetStateSnapshotValue(state, SnapshotVars.DeliveredPower, out data))
            {
                value = System.BitConverter.ToUInt16(data, 0);
                if (this.Features.HALO)
                {
                    value /= 10f;
                }
                return 0;
            }
            else
            {
                return -1;
            }
        }

        // Same decoding as forward power, applied to the setpoint variable, so with HALO a
        // setpoint is also shown in tenths.
        public virtual int MonitorGetSetpoint(int state, ref float value)
        {
            byte[] data = new byte[0];
            if (GetStateSnapshotValue(state, SnapshotVars.Setpoint, out data))
            {
                value = System.BitConverter.ToUInt16(data, 0);
                if (this.Features.HALO)
                {
                    value /= 10f;
                }
                return 0;
            }
            else
            {
                return -1;
            }
        }

        // Reads the frequency variable as an unsigned 16-bit number, so any value above 65535
        // cannot be represented here.
        public virtual int MonitorGetFrequency(int state, ref float value)
        {
            byte[] data = new byte[0];
            if (GetStateSnapshotValue(state, SnapshotVars.Frequency, out data))
            {
                // Frequency is passed through unscaled. Impedance is read in hundredths of an
                // ohm, so its getters below divide by 100.
                value = System.BitConverter.ToUInt16(data, 0);
                return 0;
            }
            else
            {
                return -1;
            }
        }

        public virtual int MonitorGetRealImpedance(int state, ref float value)
        {
            byte[] data = new byte[0];
            if (GetStateSnapshotValue(state, SnapshotVars.RealImpedance, out data))
            {
                // The real impedance is a signed 32-bit number in hundredths. For example, raw
                // -1234 gives -12.34 and raw 5000 gives 50.
                value = System.BitConverter.ToInt32(data, 0) / 100f;
                return 0;
            }
            else
            {
                return -1;
            }
        }

        public virtual int MonitorGetReactiveImpedance(int state, ref float value)
        {
            byte[] data = new byte[0];
            if (GetStateSnapshotValue(state, SnapshotVars.ReactiveImpedance, out data))
            {
                // Decoded the same way as real impedance, so negative reactance values stay
                // negative.
                value = System.BitConverter.ToInt32(data, 0) / 100f;
                return 0;
            }
            else
            {
                return -1;
            }
        }

        // Rebuilds the FastDAQ channel list. Axis scale exponents are chosen from MaxPower and
        // from the frequency span, and the set of gamma and debug channels depends on the VFP
        // mode.
        protected override void SetupFastDAQVariables()
        {
            this.FastDAQVariables.Clear();

            int PowerExponent;
            // This picks the smallest exponent from 0 to 19 whose scope level times 10 covers 120%
            // of MaxPower. If none does, the loop ends with the exponent at 20. Because MaxPower
            // changes after a successful SetUserPowerLimit, this scale follows the user power
            // limit.
            for (PowerExponent = 0; PowerExponent < 20; ++PowerExponent)
            {
                if (ScopeTools.ScopeLevelToValue(PowerExponent) * 10d >= MaxPower * 1.2)
                {
                    break;
                }
            }

            int FreqExponent;
            // FrequencyMax is the frequency span divided by 1000, and FrequencyMin lies half a
            // span below MinFrequency / 1000. For example, Min 1,800,000 and Max 2,200,000 give a
            // span of 400 and FrequencyMin = 1800 - 200 = 1600.
            uint FrequencyMax = (MaxFrequency - MinFrequency) / 1000;
            uint FrequencyMin = (MinFrequency / 1000) - FrequencyMax / 2;
            // The frequency exponent is the smallest level whose value times 10 reaches twice the
            // span, found the same way as the power exponent.
            for (FreqExponent = 0; FreqExponent < 20; ++FreqExponent)
            {
                if (ScopeTools.ScopeLevelToValue(FreqExponent) * 10d >= FrequencyMax * 2)
                {
                    break;
                }
            }

            // With HALO the power channels are declared as Single, which matches the float bytes
            // that the power getters write in place. Without HALO they stay UInt32 and pass -1
            // instead of 0 in the argument after the axis.
            if (Features.HALO)
            {
                this.FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable("Forward Power", "Watts", 0, PowerExponent, this.GetForwardPowerFastDAQ, typeof(System.Single), System.Drawing.Color.DarkBlue, VFP.Forms.FastDAQ.AxisSelection.Left, 0, 9, 0, 10000));
                this.FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable("Reflected Power", "Watts", 0, PowerExponent, this.GetReflectedPowerFastDAQ, typeof(System.Single), System.Drawing.Color.DarkGoldenrod, VFP.Forms.FastDAQ.AxisSelection.Left, 0, 9, 0, 10000));
            }
            else
            {
                this.FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable("Forward Power", "Watts", 0, PowerExponent, this.GetForwardPowerFastDAQ, typeof(System.UInt32), System.Drawing.Color.DarkBlue, VFP.Forms.FastDAQ.AxisSelection.Left, -1, 9, 0, 10000));
                this.FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable("Reflected Power", "Watts", 0, PowerExponent, this.GetReflectedPowerFastDAQ, typeof(System.UInt32), System.Drawing.Color.DarkGoldenrod, VFP.Forms.FastDAQ.AxisSelection.Left, -1, 9, 0, 10000));
            }
            // The frequency channel is added in both branches. It starts at FrequencyMin, uses the
            // frequency exponent and is always read as UInt32.
            this.FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable("Frequency", "kHz", FrequencyMin, FreqExponent, this.GetFrequencyFastDAQ, typeof(System.UInt32), System.Drawing.Color.DarkGreen, VFP.Forms.FastDAQ.AxisSelection.Left, 0, 12, 0, 100000));
            // In AE mode the two gamma channels are debug variables tied to CEX snapshot log
            // variables and packing modes. Four more debug channels reuse the same two gamma
            // getters, with the boolean argument set to true.
            if (VFP.Lib.AppStatus.VFP_MODE == VFP.Lib.VFPMode.AE)
            {
                this.FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQDebugVariable("Gamma Real", "", false,
                    (int)CEXSnapshotLogVars.PIDLoopOpOut, (int)CESLogPacking.Normal, -1d, -2, this.GetGammaRealFastDAQ, typeof(Single), System.Drawing.Color.DarkViolet,
                    VFP.Forms.FastDAQ.AxisSelection.Right, -4, 0, -2, 2)
                    );
                this.FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQDebugVariable("Gamma Imaginary", "", false,
                    (int)CEXSnapshotLogVars.AGain, (int)CESLogPacking.Normal, -1d, -2, this.GetGammaImaginaryFastDAQ, typeof(Single), System.Drawing.Color.DarkRed,
                    VFP.Forms.FastDAQ.AxisSelection.Right, -4, 0, -2, 2)
                    );
                this.FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQDebugVariable("DC Voltage Meas.", "", true,
                    (int)CEXSnapshotLogVars.PIDLoopOpOut, (int)CESLogPacking.Normal, -1d, -2, this.GetGammaRealFastDAQ, typeof(Single), System.Drawing.Color.DarkViolet,
                    VFP.Forms.FastDAQ.AxisSelection.Right, -4, 0, -2, 2)
                    );
                this.FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQDebugVariable("DC Voltage Control", "", true,
                    (int)CEXSnapshotLogVars.PIDLoopOpOut, (int)CESLogPacking.Debug1, -1d, -2, this.GetGammaRealFastDAQ, typeof(Single), System.Drawing.Color.DarkViolet,
                    VFP.Forms.FastDAQ.AxisSelection.Right, -4, 0, -2, 2)
                    );
                this.FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQDebugVariable("DC Current", "", true,
                    (int)CEXSnapshotLogVars.AGain, (int)CESLogPacking.Normal, -1d, -2, this.GetGammaImaginaryFastDAQ, typeof(Single), System.Drawing.Color.DarkRed,
                    VFP.Forms.FastDAQ.AxisSelection.Right, -4, 0, -2, 2)
                    );
                this.FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQDebugVariable("RF Drive Control", "", true,
                    (int)CEXSnapshotLogVars.AGain, (int)CESLogPacking.Debug1, -1d, -2, this.GetGammaImaginaryFastDAQ, typeof(Single), System.Drawing.Color.DarkRed,
                    VFP.Forms.FastDAQ.AxisSelection.Right, -4, 0, -2, 2)
                    );
            }
            else
            {
                // Outside AE mode only the plain Gamma Real and Gamma Imaginary channels are
                // added, and both are read as Single on the right axis.
                this.FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable("Gamma Real", "", -1d, -2, this.GetGammaRealFastDAQ, typeof(System.Single), System.Drawing.Color.DarkViolet, VFP.Forms.FastDAQ.AxisSelection.Right, -4, 0, -2, 2));
                this.FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable("Gamma Imaginary", "", -1d, -2, this.GetGammaImaginaryFastDAQ, typeof(System.Single), System.Drawing.Color.DarkRed, VFP.Forms.FastDAQ.AxisSelection.Right, -4, 0, -2, 2));
            }
        }

        // Fetches a page of FastDAQ channel 1. The maxPage reference is filled by GetFastDAQData,
        // and the error code is returned whether or not any conversion runs.
        public virtual int GetForwardPowerFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            int error = GetFastDAQData(1, page, ref data, ref maxPage);
            if (error == 0 && this.Features.HALO) // Halo shows power in tenths of a watt
            {
                // With HALO each 4-byte sample is converted in place. The data length is expected
                // to be a multiple of four.
                for (int i = 0; i < data.Length; i += 4)
                {
                    // Each unsigned 32-bit sample is replaced by the float bytes of its value
                    // divided by 10. For example, raw 15000 becomes 1500.0f, matching the Single
                    // type that was registered for HALO.
                    Array.Copy(BitConverter.GetBytes((float)BitConverter.ToUInt32(data, i) / 10), 0, data, i, 4);
                }
            }
            return error;
        }

        public virtual int GetReflectedPowerFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            // Channel 2 gets the same HALO tenths conversion as forward power.
            int error = GetFastDAQData(2, page, ref data, ref maxPage);
            if (error == 0 && this.Features.HALO) // Halo shows power in tenths of a watt
            {
                for (int i = 0; i < data.Length; i += 4)
                {
                    Array.Copy(BitConverter.GetBytes((float)BitConverter.ToUInt32(data, i) / 10), 0, data, i, 4);
                }
            }
            return error;
        }

        public virtual int GetFrequencyFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            // Frequency (channel 3) and the gamma values (channels 4 and 5) are passed through as
            // returned, with no conversion.
            return GetFastDAQData(3, page, ref data, ref maxPage);
        }

        public virtual int GetGammaRealFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(4, page, ref data, ref maxPage);
        }

        public virtual int GetGammaImaginaryFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(5, page, ref data, ref maxPage);
        }
        #endregion

        // Returns a fixed constant. The device is not queried, and derived classes may override
        // it.
        public virtual int DDSClockFrequency
        {
            get
            {
                return 396000000;
            }
        }

        #region Setters

        public virtual int Off()
        {
            // Off sends command 0x01 and On sends 0x02, neither with any data. Each returns the
            // Execute result directly.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x01);
            return Comm.Execute(cmd, true);
        }

        public virtual int On()
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x02);
            return Comm.Execute(cmd, true);
        }

        // The frame is laid out as state word, zero word, then the mode byte widened to a 16-bit
        // word.
        public virtual int SetRegulationMode(int state, byte mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x03);
            cmd.WriteUShort((ushort)state);
            cmd.WriteUShort(0);
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the power limit to the specified limit expressed in watts.
        /// </summary>
        /// <param name="limit">The power limit in watts to be set.</param>
        /// <returns>0 for success, anything positive means a failure.</returns>
        public virtual int SetUserPowerLimit(ushort limit)
        {
            // MaxPower is updated only when the device accepts the limit. This keeps the cached
            // value, and the FastDAQ power scale derived from it, matching the device.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x04);
            cmd.WriteUShort(limit);
            int retval = Comm.Execute(cmd, true);
            if (retval == 0)
            {
                this.MaxPower = limit;
            }
            return retval;
        }

        /// <summary>
        /// Sets the reflected limit to the specified limit expressed in watts.
        /// </summary>
        /// <param name="limit">The reflected limit in watts to be set.</param>
        /// <returns>0 for success, anything positive means a failure.</returns>
        public virtual int SetUserReflectedLimit(ushort limit)
        {
            // ReflectedPowerLimit is cached only on success, the same as MaxPower in
            // SetUserPowerLimit.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x05);
            cmd.WriteUShort(limit);
            int retval = Comm.Execute(cmd, true);
            if (retval == 0)
            {
                this.ReflectedPowerLimit = limit;
            }
            return retval;
        }

        public virtual int SetUserExternalFeedbackLimit(ushort limit)
        {
            // Unlike the power and reflected limit setters, this sends the limit without updating
            // any local property.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x06);
            cmd.WriteUShort(limit);
            return Comm.Execute(cmd, true);
        }

        // The user is asked about network settings before the factory reset. The answer becomes
        // the first data byte: Yes sends 1 and No sends 0.
        public virtual int RestoreFactoryDefaults()
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x07);
            System.Windows.Forms.DialogResult preserveNetwork = VFP.Forms.AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_NETWORK_SETTINGS, MessageButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.None);
            if (preserveNetwork == System.Windows.Forms.DialogResult.Yes)
            {
                cmd.WriteByte(1);
            }
            else if (preserveNetwork == System.Windows.Forms.DialogResult.No)
            {
                cmd.WriteByte(0);
            }
            else
            {
                // Cancel, or any other result, returns 0 without sending anything, so to the
                // caller a cancelled reset looks the same as a successful one.
                return 0;
            }
            // A second zero byte always follows the network choice.
            cmd.WriteByte(0);
            int retval = Comm.Execute(cmd, true);
            if (retval == 0)
            {
                // OnResetting runs before the success message is shown, and only when the device
                // returned 0.
                this.OnResetting();
                VFP.Forms.AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_SUCCESS, MessageButtons.OK, System.Windows.Forms.MessageBoxIcon.None);
            }
            return retval;
        }

        public virtual int SetSetpoint(int state, uint setpoint)
        {
            // The frame is laid out as state word, zero word, then the full 32-bit setpoint, so
            // setpoints above 65535 are sent unchanged.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x08);
            cmd.WriteUShort((ushort)state);
            cmd.WriteUShort(0);
            cmd.WriteUInt(setpoint);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets limit for maximum readback bias.
        /// </summary>
        /// <param name="value">The new limit.</param>
        public virtual int SetMaxExternalFeedbackValue(ushort value)
        {
            // A zero byte follows the 16-bit value. MaxExternalLimit is cached only when the
            // device accepts the new value.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x09);
            cmd.WriteUShort(value);
            cmd.WriteByte(0);
            int retval = Comm.Execute(cmd, true);
            if (retval == 0)
                this.MaxExternalLimit = value;
            return retval;
        }

        public virtual int SetControlMode(byte mode)
        {
            // The control mode is sent as a single byte, with nothing else in the frame.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x0E);
            cmd.WriteByte(mode);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetPulseMasterSlaveMode(ushort mode)
        {
            // Command 0x1A covers several pulse-sync settings, selected by the first word: 1 here,
            // 2 for sync output, 4 for input delay and 10 for output mode. Every variant sends six
            // data bytes. PulseMasterSlaveMode is cached only on success.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x1A);
            cmd.WriteShort(1);
            cmd.WriteUShort(mode);
            cmd.WriteShort(0);
            int retval = Comm.Execute(cmd, true);
            if (retval == 0)
            {
                PulseMasterSlaveMode = mode;
            }
            return retval;
        }

        public virtual int SetPulseSyncOutput(ushort onOff)
        {
            // Sub-function 2 carries the on/off word followed by a zero pad word.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x1A);
            cmd.WriteShort(2);
            cmd.WriteUShort(onOff);
            cmd.WriteShort(0);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetPulseSyncInputDelay(uint delay)
        {
            // Sub-function 4 carries a 32-bit delay, which fills the same six bytes with no pad
            // word.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x1A);
            cmd.WriteShort(4);
            cmd.WriteUInt(delay);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetPulseSyncOutputMode(ushort mode)
        {
            // Sub-function 10 uses unsigned writes for the selector and pad words. For these
            // non-negative values the bytes are the same as with WriteShort.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x1A);
            cmd.WriteUShort(10);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(0);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetRampParameters(int state, ushort mode, ushort up, ushort down)
        {
            // The frame is laid out as state word, zero word, then the ramp mode, up value and
            // down value, each as a 16-bit word.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x1F);
            cmd.WriteUShort((ushort)state);
            cmd.WriteUShort(0);
            cmd.WriteUShort((ushort)mode);
            cmd.WriteUShort(up);
            cmd.WriteUShort(down);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetCexPhaseOffset(ushort PhaseOffset)
        {
            // A selector byte of 0 comes before the 16-bit phase offset.
            AEBusCmdData cmd = new AEBusCmdData(0x20);
            cmd.WriteByte(0x00);
            cmd.WriteUShort(PhaseOffset);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the time in ms that the system will do nothing after receiving an arc event.
        /// </summary>
        /// <param name="time">The time to delay, in ms.</param>
        /// <returns>The response from the device.</returns>
        public virtual int SetArcSuppressionTime(ushort time)
        {
            // Command 0x24 carries the arc timing settings, chosen by the first byte: 0 for
            // suppression time, 1 for initial delay, 2 for setpoint delay and 3 for number of
            // attempts. Each is followed by a 16-bit value.
            AEBusCmdData cmd = new AEBusCmdData(0x24);
            cmd.WriteByte(0x00);
            cmd.WriteUShort(time);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the time in ms that the system will wait before starting to ramp up the state after the previous state is off.
        /// </summary>
        /// <param name="time">The time to wait, in ms.</param>
        /// <returns>The response from the device.</returns>
        public virtual int SetArcInitialDelayTime(ushort time)
        {
            // Same 0x24 frame, with selector byte 1 for the initial delay.
            AEBusCmdData cmd = new AEBusCmdData(0x24);
            cmd.WriteByte(0x01);
            cmd.WriteUShort(time);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the time in ms that the system will wait after an arc event occurs before re-ramping up.
        /// </summary>
        /// <param name="time">The time to wait, in ms.</param>
        /// <returns>The response from the device.</returns>
        public virtual int SetArcSetpointDelayTime(ushort time)
        {
            // Same 0x24 frame, with selector byte 2 for the setpoint delay.
            AEBusCmdData cmd = new AEBusCmdData(0x24);
            cmd.WriteByte(0x02);
            cmd.WriteUShort(time);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the number of arc events allowed after which the system will shut down the generator output.
        /// </summary>
        /// <param name="attempts">The number of arc events allowed.</param>
        /// <returns>The response from the device.</returns>
        public virtual int SetArcNumberOfAttempts(ushort attempts)
        {
            // Same 0x24 frame, with selector byte 3. Here the 16-bit value is a count, not a time.
            AEBusCmdData cmd = new AEBusCmdData(0x24);
            cmd.WriteByte(0x03);
            cmd.WriteUShort(attempts);
            return Comm.Execute(cmd, true);
        }

        #endregion
    }
}
