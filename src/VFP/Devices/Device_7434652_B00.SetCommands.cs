/*
 * Implements the generator's command, logging, monitor and Smith chart services on top of a shared
 * command channel and a cached snapshot. Each setter builds one AEBusCmdData frame from a command
 * byte plus a fixed-layout payload, sends it through Comm.Execute and returns that result. Several
 * setters copy the sent value into a cached property only when the result is 0. The monitor
 * getters and the Smith chart read little-endian fields from the Snapshot dictionary and scale
 * them, so they only return fresh data after something else has filled Snapshot. The logging
 * helpers either read that snapshot or query the device directly, then turn the raw bytes into
 * display strings.
 */
using VFP.Forms.Main;
namespace VFP.Devices {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using VFP.Forms;
    using VFP.Forms.AutoRun;
    using VFP.Forms.EasyButton;
    using VFP.Forms.Configuration;
    using VFP.Forms.Configuration.ArcManagement;
    using VFP.Forms.Configuration.CEX;
    using VFP.Forms.Configuration.Frequency;
    using VFP.Forms.Configuration.Limits;
    using VFP.Forms.Configuration.Network;
    using VFP.Forms.Configuration.PIN;
    using VFP.Forms.Configuration.Pulsing;
    using VFP.Forms.Configuration.Recipe;
    using VFP.Forms.Configuration.RTC;
    using VFP.Forms.Configuration.SerialPort;
    using VFP.Forms.Configuration.SetpointRamping;
    using VFP.Forms.Configuration.Watchdog;
    using VFP.Forms.DataLogging;
    using VFP.Forms.EEPROM;
    using VFP.Forms.Logging;
    using VFP.Forms.Main.Info;
    using VFP.Forms.Main.Input;
    using VFP.Forms.Main.Readout;
    using VFP.Forms.Monitor;
    using VFP.Forms.ResetStatistics;
    using VFP.Forms.SmithChart;
    using VFP.Forms.SweepLog;
    using VFP.Forms.Technical.CEX;
    using VFP.Forms.Technical.ControlLoop;
    using VFP.Forms.Technical.DMA;
    using VFP.Forms.Technical.Fan;
    using VFP.Forms.Technical.LEDPanel;
    using VFP.Forms.Technical.Measurement;
    using VFP.Forms.Technical.PerformanceMonitor;
    using VFP.Forms.Technical.PIN;
    using VFP.Forms.Technical.SPIBusADCData;
    using VFP.Forms.Technical.Thermistor;
    using VFP.Forms.Technical.UserCard;
    using VFP.Forms.TuningLog;

    /// <summary>
    /// Device class for this generator model; every command builds one ALTEVEL bus frame and sends
    /// it through Comm.Execute, where a return of 0 means success and any other value is passed
    /// back unchanged to the caller.
    /// </summary>
    internal partial class Device_7434652_B00 : AEDevice,
            IPowerOnOff, IControlMode, IRegulationMode, ISetpoint,
            IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias,
            IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings,
            IBasicViewStandard,
            IFrequencyBasic, ITuningParameters, IGammaThreshold, IIgnitionMode, IFrequencyStep, IFrequencyStepGain,
            IPulsingMode, IPulsingParameters, ISyncDelaySinglePulsing, ISlaveMaxOnTime,
            IPowerLimits,
            ISetPointRamping, IRampingMemoryMode,
            IArcConfiguration, IArcStatus,
            INetwork,
            IRecipe, IEditRecipe,
            IWatchdog,
            IPINReadOnly, ICexControl,
            IAutoRun,
            IPINEdit,
            IPerformanceMonitorStatistics,
            ILEDPanel,
            IPhaseOffsetCalibration,
            IOutputAmplitudeScaleFactor,
            IOutputPhaseCalibrationValue,
            ILoopOperation, IDACSlider,
            IMotherboardOnboardADC, IUserCardADC, IDCSection12CHADCControl, IDCSectionADC1, IMeasurementOnboardADC,
            IMeasurementData, IMeasurementCorrectionFactors,
            IRegisterEditor,
            IFanSpeed4SingleCommand,
            IColdplateWaterThermistor, IThermistorResistanceCorrection,
            IOutputLatchData, IInputLatchData,
            IUserCardSetpointInput, IUserCardDCBiasInput,
            IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
            ISerialPort,
            IRealTimeClock,
            IEEPROMDigitalSignature, IEEPROM,
            ILogging,
           ISmithChart,
            IMonitor,
            IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging,
            ISweepLog,
            ITuningLog,
            IResetStatistics,
            IEasyButton {

        #region Extended
        // When true, snapshot logging reuses the bytes already held under SnapshotVars.Full
        // instead of sending a snapshot request over the bus, so a log pass adds no traffic of its
        // own.
        public bool UseTimedSnapshotForLogging { get; set; }

        // Returns the raw snapshot payload for the logger, either from the cached Snapshot or from
        // a fresh device request; callers must tolerate the one-byte failure result below as well
        // as a full payload.
        protected virtual byte[] LoggingGetVarData_Snapshot() {
            if(UseTimedSnapshotForLogging) {
                return Snapshot[SnapshotVars.Full];
            }
            AECommLibrary.AEBusCmdData cmdData;
            // The snapshot command differs by application mode: ALTEVEL mode sends Aer_GetSnapshot
            // and every other mode sends GetGeneralSnapshot.
            if(VFP.Lib.AppStatus.VFP_MODE == VFP.Lib.VFPMode.AE) {
                cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsStandard.Aer_GetSnapshot);
            } else {
                cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsStandard.GetGeneralSnapshot);
            }
            // A failed exchange yields a single 0xFF byte instead of null or an exception, so the
            // logger always gets an array back; a reply that is exactly one 0xFF byte cannot be
            // told apart from a failure here.
            if(Comm.Execute(cmdData, true) != 0) {
                return new byte[] { 0xFF };
            }
            // Only the first ReceivedDataLength bytes are copied, so the returned array is exactly
            // the reply payload and does not keep a reference to the command object's buffer.
            byte[] returnData = new byte[cmdData.ReceivedDataLength];
            Array.Copy(cmdData.ReceivedData, returnData, returnData.Length);
            return returnData;
        }

        // Sends an arbitrary standard command byte with the given parameter bytes appended in
        // order and returns the reply trimmed to its length; on a nonzero Comm.Execute result it
        // returns the same single 0xFF byte as the snapshot reader.
        protected virtual byte[] LoggingGetVarData_CmdStandard(byte cmd, params byte[] param) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(cmd);
            cmdData.WriteByteArray(param);
            if(Comm.Execute(cmdData, true) != 0) {
                return new byte[] { 0xFF };
            }
            byte[] returnData = new byte[cmdData.ReceivedDataLength];
            Array.Copy(cmdData.ReceivedData, returnData, returnData.Length);
            return returnData;
        }

        // Decodes one field at startIndex according to the CLR type name, using BitConverter,
        // which reads in the host's byte order. For example, the bytes 0x10 0x27 read as UInt16
        // give "10000". The caller must make sure startIndex plus the type's size fits in data, or
        // BitConverter throws.
        protected virtual string LoggingParseVarData_Standard(byte[] data, int startIndex, Type type) {
            switch(type.Name) {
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
                // Any type outside the six handled here, such as Double or Int64, throws instead
                // of returning a placeholder, so a logging table entry with another type fails
                // when parsed.
                default:
                    throw new Exception("Invalid Type");
            }
        }

        // Power is a 16-bit unsigned raw count; with the HALO feature it is in tenths, so a raw
        // 1234 prints as "123.4", and without it prints as "1234". Decimal division keeps the
        // exact tenth and avoids float rounding.
        protected virtual string LoggingParseVarData_PowerSnapshot(byte[] data, int startIndex) {
            decimal result = (decimal)BitConverter.ToUInt16(data, startIndex);
            if(Features.HALO) {
                return (result / new decimal(10)).ToString();
            } else {
                return result.ToString();
            }
        }

        // Impedance is a signed 32-bit value in hundredths, so raw 5025 gives "50.25" and raw
        // -1234 gives "-12.34".
        protected virtual string LoggingParseVarData_ImpedanceSnapshot(byte[] data, int startIndex) {
            return ((decimal)BitConverter.ToInt32(data, startIndex) / new decimal(100)).ToString();
        }

        // Reads the whole array as consecutive 16-bit codes and joins them with spaces. For
        // example, bytes 01 00 02 00 give "1 2". An odd trailing byte is skipped because the loop
        // stops before the last byte, and an array of zero or one byte produces "None".
        protected virtual string LoggingParseVarData_CodeList(byte[] data) {
            List<UInt16> codes = new List<UInt16>();
            for(int i =0; i < data.Length-1; i+= 2) {
                codes.Add(BitConverter.ToUInt16(data, i));
            }
            if(codes.Count > 0) {
                return String.Join(" ", codes);
            } else {
                return "None";
            }
        }

        // Temperature is a signed 16-bit value in tenths; raw 253 becomes 25.3 and raw -15 becomes
        // -1.5, since the decimal division keeps the fraction.
        protected virtual string LoggingParseVarData_Temperatures(byte[] data, int startIndex) {
            decimal value = BitConverter.ToInt16(data, startIndex);
            return String.Format("{0}", value/10);
        }

        #endregion
        #region IProcessStatus

        // Derives the output state from the process-status bytes instead of sending a separate
        // query. The ref argument is written only when the status read succeeds, so on failure the
        // caller's previous value stays.
        public override int GetOutputIsOn(ref bool on) {
            byte[] processStatus;
            int result = GetProcessStatus(out processStatus);
            if(result == 0) {
                // Bit 5 of the first status byte is the on flag: 0x20 gives true and 0xDF gives
                // false, whatever the other bits are.
                on = (((processStatus[0] >> 5) & 0x01) == 1);
            }
            return result;
        }

        #endregion
        #region ISmithChart
        // Clearing first makes repeated setup calls idempotent, leaving exactly one plot wired to
        // GetSmithChartValues.
        public virtual void SetupSmithChartPlots() {
            SmithChartPlots.Clear();
            SmithChartPlots.Add(new SmithChartPlot("", Color.Red, new SmithChartPlot.GetSmithValuesDelegate(GetSmithChartValues), 50, 0));
        }

        // Reads the real and reactive impedance from the cached snapshot as signed 32-bit
        // hundredths, so raw 5000 and -250 plot as 50.0 and -2.5. No bus traffic happens here, so
        // the point only moves as Snapshot is refreshed elsewhere.
        public virtual int GetSmithChartValues(ref float real, ref float imaginary) {
            try {
                real = BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100.0f;
                imaginary = BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100.0f;
                return 0;
            } catch {
                return -1;
            }
        }
        #endregion
        #region IMonitor
        // Rebuilds the monitor trace list from scratch; the Clear keeps repeated calls from adding
        // duplicate traces. Power traces sit on the left axis and frequency and impedance on the
        // right. Every trace's getter reads only from Snapshot.
        protected virtual void SetupMonitorVariables() {
            // Midpoint of the frequency range divided by 1000, with integer truncation after the
            // cast. For example, MinFrequency 12,000,000 and MaxFrequency 14,000,000 give
            // (1,000,000 + 12,000,000) / 1000 = 13000.
            int frequencyCenter = (int)(((MaxFrequency - MinFrequency) / 2) + MinFrequency) / 1000;
            MonitorVariables.Clear();
            MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Power", "Watts", true, 0, 1000, MonitorGetForwardPower, Color.Red, 1));
            MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Power", "Watts", false, 0, 1000, MonitorGetReflectedPower, Color.Orange, 1));
            MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Power", "Watts", true, 0, 1000, MonitorGetDeliveredPower, Color.Green, 1));
            MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint", "Watts", true, 0, 1000, MonitorGetSetpoint, Color.Blue, 1));
            MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency", "Khz", true, frequencyCenter, 150, MonitorGetFrequency, Color.Orchid, 1));
            // The impedance traces pass 0.01 where the others pass 1, in line with the hundredths
            // encoding the impedance getters divide out.
            MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Impedance", "Ohms", false, 0, 20, MonitorGetRealImpedance, Color.Pink, 0.01));
            MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Impedance", "Ohms", false, 0, 20, MonitorGetReactiveImpedance, Color.SaddleBrown, 0.01));
        }

        // Snapshot getter pattern shared by the power traces: if the key is present, decode a
        // 16-bit unsigned raw value and scale it. Returns 0 on success and -1 when the snapshot
        // lacks the key, leaving the ref value untouched.
        public virtual int MonitorGetForwardPower(ref float value) {
            if(Snapshot.ContainsKey(SnapshotVars.ForwardPower)) {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ForwardPower], 0);
                // With HALO the raw value is in tenths, so raw 2505 becomes 250.5 W; without HALO
                // the raw count is used as is.
                if(Features.HALO) {
                    value /= 10.0f;
                }
                return 0;
            }
            return -1;
        }

        // Same pattern as the forward power getter, reading the reflected power entry.
        public virtual int MonitorGetReflectedPower(ref float value) {
            if(Snapshot.ContainsKey(SnapshotVars.ReflectedPower)) {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ReflectedPower], 0);
                if(Features.HALO) {
                    value /= 10.0f;
                }
                return 0;
            }
            return -1;
        }

        // Same pattern as the forward power getter, reading the delivered power entry.
        public virtual int MonitorGetDeliveredPower(ref float value) {
            if(Snapshot.ContainsKey(SnapshotVars.DeliveredPower)) {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.DeliveredPower], 0);
                if(Features.HALO) {
                    value /= 10.0f;
                }
                return 0;
            }
            return -1;
        }

        // Same pattern as the forward power getter; the setpoint follows the same HALO tenths rule
        // as the measured powers.
        public virtual int MonitorGetSetpoint(ref float value) {
            if(Snapshot.ContainsKey(SnapshotVars.Setpoint)) {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.Setpoint], 0);
                if(Features.HALO) {
                    value /= 10.0f;
                }
                return 0;
            }
            return -1;
        }

        // Frequency is read as an unsigned 32-bit value with no scaling, unlike the power and
        // impedance getters.
        public virtual int MonitorGetFrequency(ref float value) {
            if(Snapshot.ContainsKey(SnapshotVars.Frequency)) {
                value = BitConverter.ToUInt32(Snapshot[SnapshotVars.Frequency], 0);
                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetRealImpedance(ref float value) {
            if(Snapshot.ContainsKey(SnapshotVars.RealImpedance)) {
                // Monitor impedance is read as a 32-bit value, as the Smith chart and logging
                // read 32-bit values from the same keys.
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100.0f;
                return 0;
            }
            return -1;
        }

        // Same decoding as the real impedance getter: signed 32-bit hundredths, so raw -1234 gives
        // -12.34.
        public virtual int MonitorGetReactiveImpedance(ref float value) {
            if(Snapshot.ContainsKey(SnapshotVars.ReactiveImpedance)) {
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100.0f;
                return 0;
            }
            return -1;
        }

        // A fixed constant, not read from the device; overriding classes can supply a different
        // clock.
        public virtual int DDSClockFrequency {
            get {
                return 396000000;
            }
        }

        #endregion
        #region Commands

        #region Power On/Off Commands

        // Sends the bare Off command with no payload and returns the Comm.Execute result directly.
        public virtual int Off() {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsStandard.Off);
            return Comm.Execute(cmdData, true);
        }

        // Sends the bare On command with no payload; nothing local is updated, so the output state
        // is only known from later status reads.
        public virtual int On() {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsStandard.On);
            return Comm.Execute(cmdData, true);
        }
        #endregion
        #region Control Commands

        // The cached RegulationMode changes only after the device accepts the mode, so on any
        // nonzero result the local value still shows the device's last accepted mode.
        public virtual int SetRegulationMode(byte mode) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsStandard.SetRegulationMode);
            cmdData.WriteByte(mode);
            int result = Comm.Execute(cmdData, true);
            if(result == 0) {
                RegulationMode = mode;
            }
            return result;
        }
        #endregion
        #region Setpoint Commands

        // Sends the limit as a 16-bit value and mirrors it into MaxPower only on success.
        public virtual int SetUserPowerLimit(UInt16 limit) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsAdvanced.SetPowerLimit);
            cmdData.WriteUShort(limit);
            int result = Comm.Execute(cmdData, true);
            if(result == 0) {
                MaxPower = limit;
            }
            return result;
        }

        // Same accept-then-cache pattern as the power limit, storing the value in
        // ReflectedPowerLimit.
        public virtual int SetUserReflectedLimit(UInt16 limit) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsAdvanced.SetReflectedLimit);
            cmdData.WriteUShort(limit);
            int result = Comm.Execute(cmdData, true);
            if(result == 0) {
                ReflectedPowerLimit = limit;
            }
            return result;
        }

        // Sends the external feedback limit as a 16-bit value; unlike the two setters above, no
        // local property is updated.
        public virtual int SetUserExternalFeedbackLimit(UInt16 limit) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsAdvanced.SetExternalFeedbackLimit);
            cmdData.WriteUShort(limit);
            return Comm.Execute(cmdData, true);
        }

        // Asks for confirmation first; a declined dialog returns 0, the same as a successful
        // restore, so callers cannot tell the two apart from the return value. The command carries
        // a zero 16-bit argument.
        public virtual int RestoreFactoryDefaults() {
            if(AEMessageBox.Show("Restore Factory Defaults?", MessageButtons.YesNo, MessageBoxIcon.None) != System.Windows.Forms.DialogResult.Yes) {
                return 0;
            }
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsAdvanced.RestoreFactoryDefaults);
            cmdData.WriteShort(0);
            int result = Comm.Execute(cmdData, true);
            if(result == 0) {
                // OnResetting runs before the success message, so listeners react to the reset
                // before the modal box blocks the thread.
                OnResetting();
                AEMessageBox.Show(VFP.Lib.MessageStrings.RESTORE_FACTORY_SUCCESS, MessageButtons.OK, MessageBoxIcon.None);
            }
            return result;
        }

        // The setpoint goes out as a 16-bit unsigned value with no local caching; the monitor only
        // shows it after the next snapshot refresh.
        public virtual int SetSetpoint(UInt16 setpoint) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsStandard.SetSetpoint);
            cmdData.WriteUShort(setpoint);
            return Comm.Execute(cmdData, true);
        }

        // Frame is the 16-bit value followed by one padding byte; MaxExternalLimit is updated only
        // when the device accepts it.
        public virtual int SetMaxExternalFeedbackValue(UInt16 value) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsStandard.SetMaxExternalFeedbackValue);
            cmdData.WriteUShort(value);
            cmdData.WriteByte(0); //Not Used
            int result = Comm.Execute(cmdData, true);
            if(result == 0) {
                MaxExternalLimit = value;
            }
            return result;
        }

        #endregion
        #region Frequency Commands

        // Sends the control mode as one byte and caches nothing locally.
        public virtual int SetControlMode(byte mode) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsStandard.SetControlMode);
            cmdData.WriteByte(mode);
            return Comm.Execute(cmdData, true);
        }

        #endregion
        #region Recipe Commands

        // Recipe setters share one SetData frame: recipe byte, a section byte (0 for recipe-wide
        // fields, 1 for per-step fields), a step index, a field selector, then a 32-bit value.
        // Here the section, step and field are all 0.
        public virtual int SetRecipeNumSteps(byte recipe, int NumSteps) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsAer.SetData);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(0x0);
            cmdData.WriteByte(0x0);
            cmdData.WriteByte(0x0);
            cmdData.WriteInt(NumSteps);
            return Comm.Execute(cmdData, true);
        }

        // Recipe-wide field 1 in the same layout; the step index stays 0 because this is not a
        // per-step field.
        public virtual int SetRecipeNumIterations(byte recipe, int NumIterations) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsAer.SetData);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(0x0);
            cmdData.WriteByte(0x0);
            cmdData.WriteByte(0x1);
            cmdData.WriteInt(NumIterations);
            return Comm.Execute(cmdData, true);
        }

        // First of the per-step setters: section byte 1, the step index, then field selector 0
        // followed by the 32-bit value. The following step setters differ only in the selector, 1
        // through 6.
        public virtual int SetRecipeStepType(byte recipe, byte step, int stepType) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsAer.SetData);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(0x1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(0x0);
            cmdData.WriteInt(stepType);
            return Comm.Execute(cmdData, true);
        }

        // Per-step field selector 1 with the duration as a 32-bit value.
        public virtual int SetRecipeStepDuration(byte recipe, byte step, int duration) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsAer.SetData);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(0x1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(0x1);
            cmdData.WriteInt(duration);

            return Comm.Execute(cmdData, true);
        }

        // Per-step field selector 2; the setpoint is sent as a 32-bit int, unlike the 16-bit
        // SetSetpoint.
        public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int setpoint) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsAer.SetData);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(0x1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(0x2);
            cmdData.WriteInt(setpoint);
            return Comm.Execute(cmdData, true);
        }

        // Per-step field selector 3 for the ramp mode.
        public virtual int SetRecipeStepRampMode(byte recipe, byte step, int rampMode) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsAer.SetData);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(0x1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(0x3);
            cmdData.WriteInt(rampMode);
            return Comm.Execute(cmdData, true);
        }

        // Per-step field selector 4 for the ramp rate.
        public virtual int SetRecipeStepRampRate(byte recipe, byte step, int rampRate) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsAer.SetData);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(0x1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(0x4);
            cmdData.WriteInt(rampRate);
            return Comm.Execute(cmdData, true);
        }

        // Per-step field selector 5 for the frequency mode.
        public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int freqMode) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsAer.SetData);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(0x1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(0x5);
            cmdData.WriteInt(freqMode);
            return Comm.Execute(cmdData, true);
        }

        // Per-step field selector 6; the frequency is a 32-bit value here.
        public virtual int SetRecipeStepFrequency(byte recipe, byte step, int frequency) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsAer.SetData);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(0x1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(0x6);
            cmdData.WriteInt(frequency);
            return Comm.Execute(cmdData, true);
        }

        #endregion
        #region Pulsing Commands

        // Master/slave subcommands share one command byte: a 16-bit subcommand code, then the
        // value. The cached PulseMasterSlaveMode is updated only on success.
        public virtual int SetPulseMasterSlaveMode(UInt16 mode) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsStandard.SetMasterSlaveOperation);
            cmdData.WriteShort((Int16)MasterSlaveCommandsStandard.SetType);
            cmdData.WriteUShort(mode);
            // The trailing zero 16-bit word pads the payload to six bytes, the same length as the
            // 32-bit-value subcommands (2 + 4).
            cmdData.WriteShort(0);
            int result = Comm.Execute(cmdData, true);
            if(result == 0) {
                PulseMasterSlaveMode = mode;
            }
            return result;
        }

        // Same six-byte layout as the mode setter, with the on/off value and zero padding.
        public virtual int SetPulseSyncOutput(UInt16 onOff) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsStandard.SetMasterSlaveOperation);
            cmdData.WriteShort((Int16)MasterSlaveCommandsStandard.SetOutputOn);
            cmdData.WriteUShort(onOff);
            cmdData.WriteShort(0);
            return Comm.Execute(cmdData, true);
        }

        // The 32-bit delay fills the space that the 16-bit forms split between value and padding,
        // so no padding word is written.
        public virtual int SetPulseSyncInputDelay(UInt32 delay) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsStandard.SetMasterSlaveOperation);
            cmdData.WriteShort((Int16)MasterSlaveCommandsStandard.SetSyncDelay);
            cmdData.WriteUInt(delay);

            return Comm.Execute(cmdData, true);
        }

        // Same 16-bit value plus zero padding layout, with nothing cached locally.
        public virtual int SetPulseMemoryMode(UInt16 mode) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsStandard.SetMasterSlaveOperation);
            cmdData.WriteShort((Int16)MasterSlaveCommandsStandard.SetMemoryMode);
            cmdData.WriteUShort(mode);
            cmdData.WriteShort(0);
            return Comm.Execute(cmdData, true);
        }

        // Same six-byte layout, using the advanced subcommand code for the explicit enable mode.
        public virtual int SetPulseExplicitEnableMode(UInt16 mode) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsStandard.SetMasterSlaveOperation);
            cmdData.WriteUShort((UInt16)MasterSlaveCommandsAdvanced.SetExplicitEnableMode);
            cmdData.WriteUShort(mode);
            cmdData.WriteShort(0);
            return Comm.Execute(cmdData, true);
        }

        // Convert.ToUInt16 turns true into 1 and false into 0, sent in the usual 16-bit value slot
        // with zero padding.
        public virtual int SetPulseEnabled(bool enabled) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsStandard.SetMasterSlaveOperation);
            cmdData.WriteUShort((UInt16)MasterSlaveCommandsAdvanced.SetPulseEnabled);
            cmdData.WriteUShort(Convert.ToUInt16(enabled));
            cmdData.WriteShort(0);
            return Comm.Execute(cmdData, true);
        }
        // Same layout as the other master/slave setters; PulseArcMode follows the device only
        // after a successful send.
        public virtual int SetPulseArcManagementMode(UInt16 mode) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsStandard.SetMasterSlaveOperation);
            cmdData.WriteShort((Int16)MasterSlaveCommandsStandard.SetArcManagementMode);
            cmdData.WriteUShort(mode);
            cmdData.WriteShort(0);
            int result = Comm.Execute(cmdData, true);
            if(result == 0) {
                PulseArcMode = mode;
            }
            return result;
        }

        // Advanced subcommand carrying a 32-bit time, so like the sync delay it needs no padding
        // word.
        public virtual int SetSlaveMaxOnTime(UInt32 time) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsStandard.SetMasterSlaveOperation);
            cmdData.WriteShort((Int16)MasterSlaveCommandsAdvanced.SetSlaveMaxOnTime);
            cmdData.WriteUInt(time);
            return Comm.Execute(cmdData, true);
        }


        #endregion
        #region Setpoint Ramping Commands
        // Selects the active recipe with a single 16-bit argument.
        public virtual int SetActiveRecipe(UInt16 ActiveRecipe) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsStandard.SetActiveRecipe);
            cmdData.WriteUShort(ActiveRecipe);
            return Comm.Execute(cmdData, true);
        }
        // Sends mode, up rate and down rate as three consecutive 16-bit values in that order.
        public virtual int SetRampParameters(UInt16 mode, UInt16 up, UInt16 down) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsAdvanced.SetSetpointRamping);
            cmdData.WriteUShort(mode);
            cmdData.WriteUShort(up);
            cmdData.WriteUShort(down);
            return Comm.Execute(cmdData, true);
        }

        // Reuses the ramping command with a first word of 0x02 followed by the mode and two zero
        // words, instead of the three-argument layout used by SetRampParameters.
        public virtual int SetRampMemoryMode(UInt16 mode) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsAdvanced.SetSetpointRamping);
            cmdData.WriteUShort(0x02);
            cmdData.WriteUShort(mode);
            cmdData.WriteUShort(0x00);
            cmdData.WriteUShort(0x0);
            return Comm.Execute(cmdData, true);
        }

        #endregion
        #region Arc Management Commands

        // The payload is a zero byte followed by the 16-bit offset.
        public virtual int SetCexPhaseOffset(UInt16 PhaseOffset) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsAdvanced.SetCexPhaseOffset);
            cmdData.WriteByte(0x00);
            cmdData.WriteUShort(PhaseOffset);
            return Comm.Execute(cmdData, true);
        }

        // Arc management setters share one command: a parameter selector byte (0x00 through 0x0B
        // across these methods) followed by a 16-bit value; selector 0x00 is the suppression time.
        public virtual int SetArcSuppressionTime(UInt16 time) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsAdvanced.SetArcManagementParameters);
            cmdData.WriteByte(0x00);
            cmdData.WriteUShort(time);
            return Comm.Execute(cmdData, true);
        }

        // Selector 0x01 in the shared arc parameter frame.
        public virtual int SetArcInitialDelayTime(UInt16 time) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsAdvanced.SetArcManagementParameters);
            cmdData.WriteByte(0x01);
            cmdData.WriteUShort(time);
            return Comm.Execute(cmdData, true);
        }

        // Selector 0x02 in the shared arc parameter frame.
        public virtual int SetArcSetpointDelayTime(UInt16 time) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsAdvanced.SetArcManagementParameters);
            cmdData.WriteByte(0x02);
            cmdData.WriteUShort(time);
            return Comm.Execute(cmdData, true);
        }

        // Selector 0x03; the attempt count is sent as a 16-bit value.
        public virtual int SetArcNumberOfAttempts(UInt16 attempts) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsAdvanced.SetArcManagementParameters);
            cmdData.WriteByte(0x03);
            cmdData.WriteUShort(attempts);
            return Comm.Execute(cmdData, true);
        }

        // Selector 0x04 in the shared arc parameter frame.
        public virtual int SetArcReflectedPowerDetectionMode(UInt16 mode) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsAdvanced.SetArcManagementParameters);
            cmdData.WriteByte(0x04);
            cmdData.WriteUShort(mode);
            return Comm.Execute(cmdData, true);
        }

        // Selector 0x05 in the shared arc parameter frame.
        public virtual int SetArcExternalInputMode(UInt16 mode) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsAdvanced.SetArcManagementParameters);
            cmdData.WriteByte(0x05);
            cmdData.WriteUShort(mode);
            return Comm.Execute(cmdData, true);
        }

        // Selector 0x06 in the shared arc parameter frame.
        public virtual int SetArcRFPowerLatchState(UInt16 state) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsAdvanced.SetArcManagementParameters);
            cmdData.WriteByte(0x06);
            cmdData.WriteUShort(state);
            return Comm.Execute(cmdData, true);
        }

        // Selector 0x07 in the shared arc parameter frame.
        public virtual int SetArcOutputSignalControl(UInt16 mode) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsAdvanced.SetArcManagementParameters);
            cmdData.WriteByte(0x07);
            cmdData.WriteUShort(mode);
            return Comm.Execute(cmdData, true);
        }

        // Selector 0x08 in the shared arc parameter frame.
        public virtual int SetArcReflectionCoefficientWindow(UInt16 window) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsAdvanced.SetArcManagementParameters);
            cmdData.WriteByte(0x08);
            cmdData.WriteUShort(window);
            return Comm.Execute(cmdData, true);
        }

        // The reset is selector 0x09 with a zero value word; it has no argument of its own.
        public virtual int ResetCumulativeArcEvents() {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsAdvanced.SetArcManagementParameters);
            cmdData.WriteByte(0x09);
            cmdData.WriteUShort(0x00);
            return Comm.Execute(cmdData, true);
        }

        // Selector 0x0A in the shared arc parameter frame.
        public virtual int SetArcGammaDetectionMode(UInt16 mode) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsAdvanced.SetArcManagementParameters);
            cmdData.WriteByte(0x0A);
            cmdData.WriteUShort(mode);
            return Comm.Execute(cmdData, true);
        }

        // Selector 0x0B, the highest selector used here.
        public virtual int SetArcReflectedPowerThreshold(UInt16 threshold) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsAdvanced.SetArcManagementParameters);
            cmdData.WriteByte(0x0B);
            cmdData.WriteUShort(threshold);
            return Comm.Execute(cmdData, true);
        }


        #endregion
        #region Watchdog Commands
        // The timeout goes out as a 32-bit unsigned value with no prefix byte.
        public virtual int SetTuningTimeoutValue(UInt32 timeout) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsAdvanced.SetTuningTimeout);
            cmdData.WriteUInt(timeout);
            return Comm.Execute(cmdData, true);
        }

        // Frame is a zero lead byte and then the 16-bit timer value, the same shape as the phase
        // offset command.
        public virtual int SetWatchdogTimer(UInt16 timer) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsAdvanced.SetWatchdogTimer);
            cmdData.WriteByte(0);
            cmdData.WriteUShort(timer);
            return Comm.Execute(cmdData, true);
        }
        #endregion
        #region Network Commands

        // Sends the bus timeout as one 16-bit value.
        public virtual int SetAEBusTimeOut(UInt16 time) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsAdvanced.SetAEBusTimeout);
            cmdData.WriteUShort(time);
            return Comm.Execute(cmdData, true);
        }
        #endregion
        #region Recipe/Tuning Commands
        // The minimum and maximum tuning bounds are set by separate commands, each with a 32-bit
        // frequency; nothing here checks that the minimum stays below the maximum.
        public virtual int SetMinimumTuningFrequency(UInt32 freq) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsAdvanced.SetMinimumTuningFrequency);
            cmdData.WriteUInt(freq);
            return Comm.Execute(cmdData, true);
        }

        // Counterpart of the minimum bound, sent the same way as a 32-bit value.
        public virtual int SetMaximumTuningFrequency(UInt32 freq) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsAdvanced.SetMaximumTuningFrequency);
            cmdData.WriteUInt(freq);
            return Comm.Execute(cmdData, true);
        }

        // Sends the starting frequency as a 32-bit value, with no check against the tuning bounds.
        public virtual int SetTuningStartFrequency(UInt32 frequency) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsAdvanced.SetTuningStartFrequency);
            cmdData.WriteUInt(frequency);
            return Comm.Execute(cmdData, true);
        }

        // The frequency mode is a single byte, unlike the 32-bit tuning values around it.
        public virtual int SetFrequencyMode(byte mode) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsAdvanced.SetFrequencyMode);
            cmdData.WriteByte(mode);
            return Comm.Execute(cmdData, true);
        }
        // Sends the threshold as one 32-bit value.
        public virtual int SetRetuningThreshold(UInt32 threshold) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsAdvanced.SetRetuningThreshold);
            cmdData.WriteUInt(threshold);
            return Comm.Execute(cmdData, true);
        }

        // Sends the delay as one 32-bit value.
        public virtual int SetTuneDelay(UInt32 time) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsAdvanced.SetTuneDelay);
            cmdData.WriteUInt(time);
            return Comm.Execute(cmdData, true);
        }

        // Sends the fixed frequency as a 32-bit value, the same width as the tuning bounds.
        public virtual int SetFixedFrequency(UInt32 frequency) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsAdvanced.SetFixedFrequency);
            cmdData.WriteUInt(frequency);
            return Comm.Execute(cmdData, true);
        }
        #endregion
        #region Communication Commands

        // Only an explicit Yes goes on to reset; any other dialog result cancels. 0xAA is the fixed
        // argument byte the reset command sends.
        public virtual int Reset() {
            if(AEMessageBox.Show("Reset Microprocesser?", MessageButtons.YesNo, MessageBoxIcon.None) != System.Windows.Forms.DialogResult.Yes) {
                return 0;
            }
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsAdvanced.Reset);
            cmdData.WriteByte(0xAA);
            // OnResetting is raised only after the device accepts the reset; a failed send leaves
            // listeners untouched.
            int result = Comm.Execute(cmdData, true);
            if(result == 0) {
                OnResetting();
            }
            return result;
        }

        // Unlocks through the shared advanced unlock helper and raises OnUnlocked only when it
        // returns 0, so listeners see only successful unlocks.
        public override int Unlock() {
            int result = UnlockAdvanced(4);
            if(result == 0) {
                OnUnlocked();
            }
            return result;
        }

        // The frame is a fixed leading 0x1 byte, then the address, rate and interface bytes in
        // that order.
        public virtual int SetSerialPortParameters(byte serialPort, byte address, byte rate, byte serialInterface) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsAdvanced.SetSerialPortConfig);
            cmdData.WriteByte(0x1);
            cmdData.WriteByte(address);
            cmdData.WriteByte(rate);
            cmdData.WriteByte(serialInterface);
            return Comm.Execute(cmdData, true);
        }
        #endregion
        #region RTC Commands

        // The time goes out as seven single bytes from seconds up to year, so each field,
        // including the year, must fit in 0 to 255.
        public virtual int SetTime(RTC Time) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommandsAdvanced.SetProductTime);
            cmdData.WriteByte(Time.Seconds);
            cmdData.WriteByte(Time.Minutes);
            cmdData.WriteByte(Time.Hours);
            cmdData.WriteByte(Time.DayOfWeek);
            cmdData.WriteByte(Time.Day);
            cmdData.WriteByte(Time.Month);
            cmdData.WriteByte(Time.Year);
            return Comm.Execute(cmdData, true);
        }
        #endregion
        #endregion
    }
}
