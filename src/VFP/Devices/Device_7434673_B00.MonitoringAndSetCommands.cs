/*
 * Builds command frames for the device, sends them through Comm, and turns replies and snapshot
 * entries into strings and numbers for logging, the live monitor and the Smith chart. Each setter
 * creates an AEBusCmdData from an outbound command code, writes its payload fields in a fixed
 * order, and returns the exit code from Comm.Execute. Some setters update a cached property, but
 * only after the device reports success. Several groups of setters share one command code and pick
 * the target field with a leading selector value. The monitor and Smith chart getters read no bus
 * data themselves; they read the shared Snapshot entries keyed by SnapshotVars.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;
using System.Security.Cryptography;

using VFP.Lib;
using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.AutoRun;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.ResetStatistics;

namespace VFP.Devices
{
#pragma warning disable 1591
    partial class Device_7434673_B00 : AEDevice, IPowerOnOff, IControlMode, IRegulationMode, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, IBasicViewStandard, IFrequencyBasic, ITuningParameters, IGammaThreshold, IIgnitionMode, IFrequencyStep, IFrequencyStepGain, IPulsingMode, IPulsingParameters, ISyncDelaySinglePulsing, ISlaveMaxOnTime, IPowerLimits, ISetPointRamping, IRampingMemoryMode, IArcConfiguration, IArcStatus, INetwork, IRecipe, IEditRecipe, IWatchdog, IPINReadOnly, ICexControl, IAutoRun, IPINEdit, IPerformanceMonitorStatistics, ILEDPanel, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSection12CHADCControl, IDCSectionADC1, IMeasurementOnboardADC, IMeasurementData, IMeasurementCorrectionFactors, IRegisterEditor, IFanSpeed4SingleCommand, IColdplateWaterThermistor, IThermistorResistanceCorrection, IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, ISerialPort, IRealTimeClock, IEEPROMDigitalSignature, IEEPROM, ILogging, ISmithChart, IMonitor, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, ISweepLog, ITuningLog, IResetStatistics, VFP.Forms.EasyButton.IEasyButton
    {

        /// <summary>
        /// Returns the raw bytes for one logging record. With UseTimedSnapshotForLogging set, it
        /// reuses the Full snapshot entry already held and sends nothing on the bus. Otherwise it
        /// asks the device for a fresh snapshot. A failed exchange returns a one-byte array holding
        /// 0xFF rather than throwing, so callers must tell that case apart from a real reply.
        /// </summary>
        protected virtual byte[] LoggingGetVarData_Snapshot()
        {
            if (UseTimedSnapshotForLogging)
            {
                // This indexer runs without the ContainsKey check the monitor getters use, so the
                // Full entry must already be present when timed snapshots are on.
                return Snapshot[SnapshotVars.Full];
            }
            else
            {
                AECommLibrary.AEBusCmdData data;
                // AE mode asks for the log-data snapshot. Every other mode asks for the diagnostic
                // snapshot, so the reply layout depends on AppStatus.VFP_MODE.
                if (AppStatus.VFP_MODE == VFPMode.AE)
                {
                    data = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_GET_LOG_DATA_SNAPSHOT);
                }
                else
                {
                    data = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_GET_DIAGNOSTIC_SNAPSHOT);
                }

                // Any nonzero result from Execute counts as failure here and yields the 0xFF
                // marker.
                if (Comm.Execute(data, true) != 0)
                {
                    return new byte[] { 0xFF };
                }
                else
                {
                    // The result is sized to ReceivedDataLength and only that many bytes are
                    // copied from ReceivedData. For example, a 12-byte reply gives a 12-byte
                    // array.
                    byte[] ret = new byte[data.ReceivedDataLength];
                    Array.Copy(data.ReceivedData, ret, ret.Length);
                    return ret;
                }
            }
        }

        /// <summary>
        /// Sends an arbitrary command byte with the given parameter bytes appended in order, and
        /// returns the reply trimmed to its received length. It uses the same single 0xFF byte as
        /// the failure result as the snapshot reader.
        /// </summary>
        protected virtual byte[] LoggingGetVarData_CmdStandard(byte cmd, params byte[] param)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(cmd);
            data.WriteByteArray(param);

            if (Comm.Execute(data, true) != 0)
            {
                return new byte[] { 0xFF };
            }
            else
            {
                byte[] ret = new byte[data.ReceivedDataLength];
                Array.Copy(data.ReceivedData, ret, ret.Length);
                return ret;
            }
        }

        /// <summary>
        /// Decodes one value that starts at startIndex, sized by the requested type, and returns it
        /// as text. BitConverter reads in the machine's byte order, so on a little-endian host the
        /// bytes 0x10 0x27 read as UInt16 give "10000". If too few bytes remain after startIndex,
        /// BitConverter throws.
        /// </summary>
        protected virtual string LoggingParseVarData_Standard(byte[] data, int startIndex, Type type)
        {
            // The switch matches on the short type name, so only these six built-in numeric types
            // are accepted. Any other type, including signed byte and 64-bit integers, reaches the
            // default case and throws.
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

        /// <summary>
        /// Power is stored as an unsigned 16-bit raw value. With the HALO feature on, the raw value
        /// is in tenths: raw 12345 gives "1234.5". Without HALO the raw value is returned
        /// unchanged. Decimal division keeps the tenths digit exact.
        /// </summary>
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

        protected virtual string LoggingParseVarData_ImpedanceSnapshot(byte[] data, int startIndex)
        {
            // The impedance is a signed 32-bit value in hundredths. For example, raw -1250 gives
            // "-12.5" and raw 5000 gives "50".
            return ((decimal)BitConverter.ToInt32(data, startIndex) / 100).ToString();
        }

        /// <summary>
        /// Reads the whole array as consecutive unsigned 16-bit codes from index 0 and joins them
        /// with single spaces. For example, bytes 01 00 02 00 give "1 2" on a little-endian host.
        /// An empty or one-byte array yields "None".
        /// </summary>
        protected virtual string LoggingParseVarData_CodeList(byte[] data)
        {
            List<ushort> temp = new List<ushort>();

            // The bound of Length - 1 keeps i + 1 inside the array, so a trailing odd byte is
            // never read. A 5-byte array gives two codes.
            for (int i = 0; i < (data.Length - 1); i += 2)
            {
                temp.Add(BitConverter.ToUInt16(data, i));
            }

            if (temp.Count > 0)
            {
                return string.Join(" ", temp);
            }
            else
            {
                return "None";
            }
        }

        /// <summary>
        /// The temperature is a signed 16-bit value in tenths. For example, raw 235 gives "23.5"
        /// and raw -25 gives "-2.5". The decimal is formatted with the current culture.
        /// </summary>
        protected virtual string LoggingParseVarData_Temperatures(byte[] data, int startIndex)
        {
            decimal temp = (decimal)(BitConverter.ToInt16(data, startIndex));

            return string.Format("{0}", (temp / 10));
        }

        /// <summary>
        /// The output state is bit 5 of the first process-status byte. For example, status[0] =
        /// 0x20 gives true and 0x1F gives false. When the status read fails, `on` keeps its
        /// incoming value and the error code is returned.
        /// </summary>
        public override int GetOutputIsOn(ref bool on)
        {
            byte[] status;
            int commerr = GetProcessStatus(out status);
            if (commerr == (int)AECommLibrary.ExitCode.EXIT_CODE_SUCCESS)
            {
                on = ((status[0] >> 5) & 0x01) == 0x01;
            }
            return commerr;
        }

        /// <summary>
        /// Clears first and then registers one red plot whose points come from GetSmithChartValues.
        /// Calling this again replaces the plot and does not add a second one.
        /// </summary>
        public virtual void SetupSmithChartPlots()
        {
            this.SmithChartPlots.Clear();
            this.SmithChartPlots.Add(new SmithChartPlot("", System.Drawing.Color.Red, GetSmithChartValues, 50, 0));
        }

        /// <summary>
        /// Reads both impedances from Snapshot as signed 32-bit hundredths: raw 5000 gives 50.0 and
        /// raw -300 gives -3.0. Any exception, such as a missing entry or a short array, returns
        /// -1. In that case real may already hold a new value even though imaginary was not read.
        /// </summary>
        public virtual int GetSmithChartValues(ref float real, ref float imaginary)
        {
            try
            {
                real = BitConverter.ToInt32(this.Snapshot[SnapshotVars.RealImpedance], 0) / 100F;
                imaginary = BitConverter.ToInt32(this.Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100F;
            }
            catch
            {
                return -1;
            }
            return (int)AECommLibrary.ExitCode.EXIT_CODE_SUCCESS;
        }

        protected virtual void SetupMonitorVariables()
        {
            // Computes the midpoint of the tuning range and divides it by 1000 with integer
            // division. For example, Min 1,900,000 and Max 2,100,000 give (100,000 + 1,900,000) /
            // 1000 = 2000, and a midpoint of 2,000,500 also gives 2000. The result is passed to
            // the Frequency variable in the position where the power entries pass 0.
            int axisMax = (int)((this.MaxFrequency - this.MinFrequency) / 2 + this.MinFrequency) / 1000;

            // Clearing before adding keeps repeated setup calls from registering the same
            // variables twice.
            this.MonitorVariables.Clear();
            // Each variable binds a getter delegate that the monitor calls later. The getters read
            // Snapshot only, so they show whatever the most recent snapshot holds.
            this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Power", "Watts", true, 0, 1000, MonitorGetForwardPower, System.Drawing.Color.Red, 1));
            this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Power", "Watts", false, 0, 1000, MonitorGetReflectedPower, System.Drawing.Color.Orange, 1));
            this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Power", "Watts", true, 0, 1000, MonitorGetDeliveredPower, System.Drawing.Color.Green, 1));
            this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint", "Watts", true, 0, 1000, MonitorGetSetpoint, System.Drawing.Color.Blue, 1));
            this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency", "Khz", true, axisMax, 150, MonitorGetFrequency, System.Drawing.Color.Orchid, 1));
            this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Impedance", "Ohms", false, 0, 20, MonitorGetRealImpedance, System.Drawing.Color.Pink, 0.01));
            this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Impedance", "Ohms", false, 0, 20, MonitorGetReactiveImpedance, System.Drawing.Color.SaddleBrown, 0.01));
        }

        /// <summary>
        /// When the entry is missing, returns -1 and leaves value untouched. Otherwise it reads an
        /// unsigned 16-bit raw value. With HALO on, it scales by one tenth: raw 5000 becomes 500.0.
        /// </summary>
        public virtual int MonitorGetForwardPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ForwardPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ForwardPower], 0);

                if (Features.HALO)
                {
                    value = value / 10F;
                }

                return (int)AECommLibrary.ExitCode.EXIT_CODE_SUCCESS;
            }

            return -1;
        }

        /// <summary>
        /// Uses the same missing-entry and HALO tenths rules as forward power, applied to the
        /// reflected power entry.
        /// </summary>
        public virtual int MonitorGetReflectedPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReflectedPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ReflectedPower], 0);

                if (Features.HALO)
                {
                    value = value / 10F;
                }

                return (int)AECommLibrary.ExitCode.EXIT_CODE_SUCCESS;
            }

            return -1;
        }

        /// <summary>
        /// Uses the same rules for delivered power: -1 when absent, raw unsigned 16-bit, and
        /// divided by 10 only under HALO.
        /// </summary>
        public virtual int MonitorGetDeliveredPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.DeliveredPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.DeliveredPower], 0);

                if (Features.HALO)
                {
                    value = value / 10F;
                }

                return (int)AECommLibrary.ExitCode.EXIT_CODE_SUCCESS;
            }

            return -1;
        }

        /// <summary>
        /// Reads the setpoint with the same scaling as the power readings, so under HALO raw 1500
        /// is shown as 150.0.
        /// </summary>
        public virtual int MonitorGetSetpoint(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.Setpoint))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.Setpoint], 0);

                if (Features.HALO)
                {
                    value = value / 10F;
                }

                return (int)AECommLibrary.ExitCode.EXIT_CODE_SUCCESS;
            }

            return -1;
        }

        /// <summary>
        /// The frequency is read as an unsigned 32-bit value with no scaling. Above 16,777,216, the
        /// conversion to float rounds to the nearest representable value.
        /// </summary>
        public virtual int MonitorGetFrequency(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.Frequency))
            {
                value = BitConverter.ToUInt32(Snapshot[SnapshotVars.Frequency], 0);
                return (int)AECommLibrary.ExitCode.EXIT_CODE_SUCCESS;
            }
            return -1;
        }

        public virtual int MonitorGetRealImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.RealImpedance))
            {
                // The monitor reads the 32 bits as a signed value, as the Smith chart reads the
                // same snapshot entry.
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100F;
                return (int)AECommLibrary.ExitCode.EXIT_CODE_SUCCESS;
            }
            return -1;
        }

        public virtual int MonitorGetReactiveImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReactiveImpedance))
            {
                // Reactive impedance uses the same signed hundredths as real impedance, so raw
                // -350 gives -3.5 ohms.
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100F;
                return (int)AECommLibrary.ExitCode.EXIT_CODE_SUCCESS;
            }
            return -1;
        }

        /// <summary>
        /// A fixed clock value returned by a virtual property, so a derived device class can
        /// override it.
        /// </summary>
        public virtual int DDSClockFrequency
        {
            get
            {
                return 396000000;
            }
        }

        /// <summary>
        /// Sends the off command with no payload. The caller gets Comm's exit code, and no local
        /// state changes.
        /// </summary>
        public virtual int Off()
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_OFF);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sends the on command with no payload. It is the counterpart of Off and also leaves local
        /// state unchanged.
        /// </summary>
        public virtual int On()
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_ON);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// RegulationMode is cached only after the device accepts the change, so a rejected or
        /// failed command leaves the previous cached mode in place.
        /// </summary>
        public virtual int SetRegulationMode(byte mode)
        {
            int ret;
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_SET_REGULATION_MODE);
            cmdData.WriteByte(mode);

            if ((ret = Comm.Execute(cmdData, true)) == (int)AECommLibrary.ExitCode.EXIT_CODE_SUCCESS)
            {
                RegulationMode = mode;
            }

            return ret;
        }

        /// <summary>
        /// MaxPower follows the device only on success. On any failure the cache keeps its old
        /// limit.
        /// </summary>
        public virtual int SetUserPowerLimit(ushort limit)
        {
            int ret;
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_SET_POWER_LIMIT);
            cmdData.WriteUShort(limit);

            if ((ret = Comm.Execute(cmdData, true)) == (int)AECommLibrary.ExitCode.EXIT_CODE_SUCCESS)
            {
                this.MaxPower = limit;
            }

            return ret;
        }

        /// <summary>
        /// ReflectedPowerLimit is updated only when the device accepts the new limit.
        /// </summary>
        public virtual int SetUserReflectedLimit(ushort limit)
        {
            int ret;
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_SET_REFLECTED_LIMIT);
            cmdData.WriteUShort(limit);

            if ((ret = Comm.Execute(cmdData, true)) == (int)AECommLibrary.ExitCode.EXIT_CODE_SUCCESS)
            {
                this.ReflectedPowerLimit = limit;
            }

            return ret;
        }

        /// <summary>
        /// Unlike the power and reflected-limit setters, this one updates no cached property,
        /// whatever the outcome.
        /// </summary>
        public virtual int SetUserExternalFeedbackLimit(ushort limit)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_SET_EXTERNAL_LIMIT);
            cmdData.WriteUShort(limit);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Asks for confirmation first. Declining sends nothing and returns success. After a
        /// successful restore, OnResetting runs before the confirmation message. A failed restore
        /// shows no message and returns the error code.
        /// </summary>
        public virtual int RestoreFactoryDefaults()
        {
            if (AEMessageBox.Show("Restore Factory Defaults?", MessageButtons.YesNo, System.Windows.Forms.MessageBoxIcon.None) == System.Windows.Forms.DialogResult.Yes)
            {
                int ret;
                AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_RESTORE_FACTORY_SETTINGS);
                // The restore command carries a single zero short as its payload.
                cmdData.WriteShort(0);

                if ((ret = this.Comm.Execute(cmdData, true)) == (int)AECommLibrary.ExitCode.EXIT_CODE_SUCCESS)
                {
                    OnResetting();
                    AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_SUCCESS, MessageButtons.OK, System.Windows.Forms.MessageBoxIcon.None);
                }

                return ret;
            }
            else
            {
                return (int)AECommLibrary.ExitCode.EXIT_CODE_SUCCESS;
            }
        }

        /// <summary>
        /// Sends the new setpoint as an unsigned 16-bit value and keeps no local copy. The monitor
        /// sees the new value only through a later snapshot.
        /// </summary>
        public virtual int SetSetpoint(ushort setpoint)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_SET_OUTPUT_POWER_SETPOINT);
            cmdData.WriteUShort(setpoint);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// The payload is the unsigned 16-bit value followed by a zero byte. MaxExternalLimit is
        /// updated only on success.
        /// </summary>
        public virtual int SetMaxExternalFeedbackValue(ushort value)
        {
            int ret;
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_SET_MAX_EXTERNAL_FEEDBACK_VALUE);
            cmdData.WriteUShort(value);
            cmdData.WriteByte(0);

            if ((ret = Comm.Execute(cmdData, true)) == (int)AECommLibrary.ExitCode.EXIT_CODE_SUCCESS)
            {
                MaxExternalLimit = value;
            }

            return ret;
        }

        /// <summary>
        /// Sends the control mode as one byte and caches nothing, unlike SetRegulationMode.
        /// </summary>
        public virtual int SetControlMode(byte mode)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_SET_CONTROL_MODE);
            cmdData.WriteByte(mode);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// All recipe writes share the save-recipe command with the payload recipe, section, step,
        /// field, then a 32-bit value. Recipe-level fields use section 0 and step 0. Here field 0
        /// is the step count.
        /// </summary>
        public virtual int SetRecipeNumSteps(byte recipe, int NumSteps)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_SAVE_RECIPE);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(0);
            cmdData.WriteByte(0);
            cmdData.WriteByte(0);
            cmdData.WriteInt(NumSteps);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Recipe-level field 1 holds the iteration count. The section and step bytes stay 0
        /// because this applies to the whole recipe.
        /// </summary>
        public virtual int SetRecipeNumIterations(byte recipe, int NumIterations)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_SAVE_RECIPE);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(0);
            cmdData.WriteByte(0);
            cmdData.WriteByte(1);
            cmdData.WriteInt(NumIterations);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Step-level writes use section 1 with the step index, and fields 0 to 6 select type,
        /// duration, setpoint, ramp mode, ramp rate, frequency mode and frequency. For example,
        /// SetRecipeStepRampRate(2, 3, 100) sends 2, 1, 3, 4, then 100.
        /// </summary>
        public virtual int SetRecipeStepType(byte recipe, byte step, int stepType)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_SAVE_RECIPE);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(0);
            cmdData.WriteInt(stepType);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Step field 1 is the step duration, written as a 32-bit value after the recipe, section
        /// and step bytes.
        /// </summary>
        public virtual int SetRecipeStepDuration(byte recipe, byte step, int duration)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_SAVE_RECIPE);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(1);
            cmdData.WriteInt(duration);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Step field 2 is the step setpoint. The value is sent as an int, unlike the unsigned
        /// 16-bit SetSetpoint.
        /// </summary>
        public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int setpoint)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_SAVE_RECIPE);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(2);
            cmdData.WriteInt(setpoint);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Step field 3 is the ramp mode for the chosen step.
        /// </summary>
        public virtual int SetRecipeStepRampMode(byte recipe, byte step, int rampMode)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_SAVE_RECIPE);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(3);
            cmdData.WriteInt(rampMode);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Step field 4 is the ramp rate for the chosen step.
        /// </summary>
        public virtual int SetRecipeStepRampRate(byte recipe, byte step, int rampRate)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_SAVE_RECIPE);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(4);
            cmdData.WriteInt(rampRate);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Step field 5 is the frequency mode for the chosen step.
        /// </summary>
        public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int freqMode)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_SAVE_RECIPE);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(5);
            cmdData.WriteInt(freqMode);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Step field 6 is the step frequency, sent as a 32-bit int.
        /// </summary>
        public virtual int SetRecipeStepFrequency(byte recipe, byte step, int frequency)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_SAVE_RECIPE);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(6);
            cmdData.WriteInt(frequency);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Pulse settings share one command: a 16-bit selector, then the value, then a zero short.
        /// Selector 1 is master/slave mode, and PulseMasterSlaveMode is cached only on success.
        /// </summary>
        public virtual int SetPulseMasterSlaveMode(ushort mode)
        {
            int ret;
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_SET_PULSE_SETTINGS);
            cmdData.WriteShort(1);
            cmdData.WriteUShort(mode);
            cmdData.WriteShort(0);

            if ((ret = Comm.Execute(cmdData, true)) == (int)AECommLibrary.ExitCode.EXIT_CODE_SUCCESS)
            {
                PulseMasterSlaveMode = mode;
            }

            return ret;
        }

        /// <summary>
        /// Selector 2 turns the pulse sync output on or off. Nothing is cached.
        /// </summary>
        public virtual int SetPulseSyncOutput(ushort onOff)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_SET_PULSE_SETTINGS);
            cmdData.WriteShort(2);
            cmdData.WriteUShort(onOff);
            cmdData.WriteShort(0);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Selector 4 carries a 32-bit delay. WriteUInt takes the place of both the 16-bit value
        /// and the zero pad used by the other selectors.
        /// </summary>
        public virtual int SetPulseSyncInputDelay(uint delay)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_SET_PULSE_SETTINGS);
            cmdData.WriteShort(4);
            cmdData.WriteUInt(delay);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Selector 5 sets the pulse memory mode, with the usual trailing zero short.
        /// </summary>
        public virtual int SetPulseMemoryMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_SET_PULSE_SETTINGS);
            cmdData.WriteShort(5);
            cmdData.WriteUShort(mode);
            cmdData.WriteShort(0);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Selector 6 sets explicit enable mode. Here the selector is written with WriteUShort
        /// instead of WriteShort.
        /// </summary>
        public virtual int SetPulseExplicitEnableMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_SET_PULSE_SETTINGS);
            cmdData.WriteUShort(6);
            cmdData.WriteUShort(mode);
            cmdData.WriteShort(0);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Selector 7 sends the enable flag through Convert.ToUInt16, which maps true to 1 and
        /// false to 0.
        /// </summary>
        public virtual int SetPulseEnabled(bool enabled)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_SET_PULSE_SETTINGS);
            cmdData.WriteUShort(7);
            cmdData.WriteUShort(Convert.ToUInt16(enabled));
            cmdData.WriteShort(0);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Selector 8 sets pulse arc management, and PulseArcMode is cached only after the device
        /// accepts the change.
        /// </summary>
        public virtual int SetPulseArcManagementMode(ushort mode)
        {
            int ret;
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_SET_PULSE_SETTINGS);
            cmdData.WriteShort(8);
            cmdData.WriteUShort(mode);
            cmdData.WriteShort(0);

            if ((ret = Comm.Execute(cmdData, true)) == (int)AECommLibrary.ExitCode.EXIT_CODE_SUCCESS)
            {
                this.PulseArcMode = mode;
            }

            return ret;
        }

        /// <summary>
        /// Selector 9 carries a 32-bit slave maximum on-time, written without the zero pad, like
        /// selector 4.
        /// </summary>
        public virtual int SetSlaveMaxOnTime(uint time)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_SET_PULSE_SETTINGS);
            cmdData.WriteShort(9);
            cmdData.WriteUInt(time);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Loading a recipe sends only its number as an unsigned 16-bit value under the load-recipe
        /// command. The recipe contents are written separately through the save-recipe setters.
        /// </summary>
        public virtual int SetActiveRecipe(ushort ActiveRecipe)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_LOAD_RECIPE);
            cmdData.WriteUShort(ActiveRecipe);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sends mode, ramp-up and ramp-down values as three unsigned 16-bit fields in that order.
        /// </summary>
        public virtual int SetRampParameters(ushort mode, ushort up, ushort down)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_SET_RAMP_SETTINGS);
            cmdData.WriteUShort(mode);
            cmdData.WriteUShort(up);
            cmdData.WriteUShort(down);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Shares the ramp-settings command with SetRampParameters. It writes the fixed first field
        /// 2, then the memory mode, then two zero fields in the up and down positions.
        /// </summary>
        public virtual int SetRampMemoryMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_SET_RAMP_SETTINGS);
            cmdData.WriteUShort(2);
            cmdData.WriteUShort(mode);
            cmdData.WriteUShort(0);
            cmdData.WriteUShort(0);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// CEX settings use a one-byte selector followed by an unsigned 16-bit value. Selector 0 is
        /// the phase offset.
        /// </summary>
        public virtual int SetCexPhaseOffset(ushort PhaseOffset)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_SET_CEX_SETTINGS);
            cmdData.WriteByte(0);
            cmdData.WriteUShort(PhaseOffset);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Arc settings share one command with a one-byte selector from 0 to 11 followed by an
        /// unsigned 16-bit value. Selector 0 is the suppression time.
        /// </summary>
        public virtual int SetArcSuppressionTime(ushort time)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_SET_ARC_SETTINGS);
            cmdData.WriteByte(0);
            cmdData.WriteUShort(time);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Arc selector 1 sets the initial delay time.
        /// </summary>
        public virtual int SetArcInitialDelayTime(ushort time)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_SET_ARC_SETTINGS);
            cmdData.WriteByte(1);
            cmdData.WriteUShort(time);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Arc selector 2 sets the setpoint delay time.
        /// </summary>
        public virtual int SetArcSetpointDelayTime(ushort time)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_SET_ARC_SETTINGS);
            cmdData.WriteByte(2);
            cmdData.WriteUShort(time);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Arc selector 3 sets the number of attempts.
        /// </summary>
        public virtual int SetArcNumberOfAttempts(ushort attempts)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_SET_ARC_SETTINGS);
            cmdData.WriteByte(3);
            cmdData.WriteUShort(attempts);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Arc selector 4 sets the reflected-power detection mode.
        /// </summary>
        public virtual int SetArcReflectedPowerDetectionMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_SET_ARC_SETTINGS);
            cmdData.WriteByte(4);
            cmdData.WriteUShort(mode);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Arc selector 5 sets the external input mode.
        /// </summary>
        public virtual int SetArcExternalInputMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_SET_ARC_SETTINGS);
            cmdData.WriteByte(5);
            cmdData.WriteUShort(mode);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Arc selector 6 sets the RF power latch state.
        /// </summary>
        public virtual int SetArcRFPowerLatchState(ushort state)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_SET_ARC_SETTINGS);
            cmdData.WriteByte(6);
            cmdData.WriteUShort(state);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Arc selector 7 sets the output signal control mode.
        /// </summary>
        public virtual int SetArcOutputSignalControl(ushort mode)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_SET_ARC_SETTINGS);
            cmdData.WriteByte(7);
            cmdData.WriteUShort(mode);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Arc selector 8 sets the reflection coefficient window.
        /// </summary>
        public virtual int SetArcReflectionCoefficientWindow(ushort window)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_SET_ARC_SETTINGS);
            cmdData.WriteByte(8);
            cmdData.WriteUShort(window);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Arc selector 9 with a zero value clears the cumulative arc count. No local counters are
        /// touched here.
        /// </summary>
        public virtual int ResetCumulativeArcEvents()
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_SET_ARC_SETTINGS);
            cmdData.WriteByte(9);
            cmdData.WriteUShort(0);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Arc selector 10 sets the gamma detection mode.
        /// </summary>
        public virtual int SetArcGammaDetectionMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_SET_ARC_SETTINGS);
            cmdData.WriteByte(10);
            cmdData.WriteUShort(mode);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Arc selector 11 sets the reflected-power threshold.
        /// </summary>
        public virtual int SetArcReflectedPowerThreshold(ushort threshold)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_SET_ARC_SETTINGS);
            cmdData.WriteByte(11);
            cmdData.WriteUShort(threshold);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// The tuning setters that follow each send one 32-bit value under their own command. They
        /// do no range check on this side and cache nothing, so the device alone decides whether to
        /// accept the value.
        /// </summary>
        public virtual int SetTuningTimeoutValue(uint timeout)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_SET_TUNING_TIMEOUT);
            cmdData.WriteUInt(timeout);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// The watchdog setting uses selector byte 0 followed by an unsigned 16-bit timer value.
        /// </summary>
        public virtual int SetWatchdogTimer(ushort timer)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_SET_WATCHDOG_SETTINGS);
            cmdData.WriteByte(0);
            cmdData.WriteUShort(timer);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sends the bus timeout as one unsigned 16-bit value under the AE bus timeout command.
        /// </summary>
        public virtual int SetAEBusTimeOut(ushort time)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_AE_BUS_TIMEOUT);
            cmdData.WriteUShort(time);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// The minimum tuning frequency is sent as an unsigned 32-bit value, with no check against
        /// the maximum.
        /// </summary>
        public virtual int SetMinimumTuningFrequency(uint freq)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_SET_MIN_TUNING_FREQ);
            cmdData.WriteUInt(freq);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// The maximum tuning frequency is sent independently, so ordering the minimum and maximum
        /// writes is the caller's concern.
        /// </summary>
        public virtual int SetMaximumTuningFrequency(uint freq)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_SET_MAX_TUNING_FREQ);
            cmdData.WriteUInt(freq);
            return Comm.Execute(cmdData, true);
        }

        public virtual int SetTuningStartFrequency(uint frequency)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_SET_TUNING_START_FREQUENCY);
            cmdData.WriteUInt(frequency);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// The frequency mode is sent as a single byte.
        /// </summary>
        public virtual int SetFrequencyMode(byte mode)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_SET_FREQUENCY_MODE);
            cmdData.WriteByte(mode);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// The retuning threshold is sent as an unsigned 32-bit value.
        /// </summary>
        public virtual int SetRetuningThreshold(uint threshold)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_SET_TUNING_THRESHOLD);
            cmdData.WriteUInt(threshold);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// The tune delay is sent as an unsigned 32-bit value.
        /// </summary>
        public virtual int SetTuneDelay(uint time)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_SET_TUNE_DELAY);
            cmdData.WriteUInt(time);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// The fixed frequency is sent as an unsigned 32-bit value, with no check against the
        /// tuning range.
        /// </summary>
        public virtual int SetFixedFrequency(uint frequency)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_SET_FIXED_FREQUENCY);
            cmdData.WriteUInt(frequency);
            return Comm.Execute(cmdData, true);
        }

        public virtual int Reset()
        {
            // Any answer but Yes cancels and returns success. Only Yes goes on to reset the
            // device.
            if (AEMessageBox.Show("Reset Microprocesser?", MessageButtons.YesNo, System.Windows.Forms.MessageBoxIcon.None) != System.Windows.Forms.DialogResult.Yes)
            {
                return (int)AECommLibrary.ExitCode.EXIT_CODE_SUCCESS;
            }
            else
            {
                int ret;
                AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_RESET);
                cmdData.WriteByte(170);

                if ((ret = this.Comm.Execute(cmdData, true)) == (int)AECommLibrary.ExitCode.EXIT_CODE_SUCCESS)
                {
                    // OnResetting runs only when the device accepted the reset command. A failed
                    // send leaves the session state as it was.
                    OnResetting();
                }

                return ret;
            }
        }

        /// <summary>
        /// Unlocks at the engineer password level. OnUnlocked runs only on success, and the exit
        /// code from UnlockAdvanced is passed back unchanged.
        /// </summary>
        public override int Unlock()
        {
            int ret;

            if ((ret = UnlockAdvanced((byte)PasswordLevel.ENGINEER)) == (int)AECommLibrary.ExitCode.EXIT_CODE_SUCCESS)
            {
                OnUnlocked();
            }

            return ret;
        }

        /// <summary>
        /// The payload is four bytes: a leading fixed 1, then the address, the rate and the
        /// interface, in that order.
        /// </summary>
        public virtual int SetSerialPortParameters(byte serialPort, byte address, byte rate, byte serialInterface)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_SET_SERIAL_PORT_SETTINGS);
            cmdData.WriteByte(1);
            cmdData.WriteByte(address);
            cmdData.WriteByte(rate);
            cmdData.WriteByte(serialInterface);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// The clock fields are written one byte each in the order seconds, minutes, hours, day of
        /// week, day, month, year. Reordering these writes changes how the device reads them.
        /// </summary>
        public virtual int SetTime(RTC Time)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)OutboundCommands.CMD_VFP_SET_TIME);
            cmdData.WriteByte(Time.Seconds);
            cmdData.WriteByte(Time.Minutes);
            cmdData.WriteByte(Time.Hours);
            cmdData.WriteByte(Time.DayOfWeek);
            cmdData.WriteByte(Time.Day);
            cmdData.WriteByte(Time.Month);
            cmdData.WriteByte(Time.Year);
            return Comm.Execute(cmdData, true);
        }
    }
#pragma warning restore 1591
}
