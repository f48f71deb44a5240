/*
 * Builds and sends this device's AEBus set commands, and reads and scales the values used for
 * logging, the monitor plot and the Smith chart. Each setter packs a command number, often a
 * subcommand selector, and its arguments into an AEBusCmdData and returns Comm.Execute's int
 * result, which the code treats as success when it is 0. Some setters also update a cached
 * property, and they do so only after that success. The monitor and Smith chart readers send
 * nothing; they decode entries of the shared Snapshot keyed by SnapshotVars, turning raw integers
 * into display units by dividing by 10 or 100. Reset and RestoreFactoryDefaults ask the user to
 * confirm first and call OnResetting once the device accepts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using AECommLibrary;

using VFP;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.EEPROM;
using VFP.Forms.ResetStatistics;
using VFP.Forms.EasyButton;

using VFP.Tools;
using VFP.Lib;


namespace VFP.Devices
{
    partial class Device_7434648_A00 : AEDevice, 
        IPowerOnOff, 
        IControlMode,
        IRegulationMode, 
        ISetpoint,
        IPowerReadoutSingleDualPulsing,
        IFrequencyReadoutSingleDualPulsing,
        IExternalReadbackBias,
        IUnitInfo,
        IFenneRo,
        IProcessStatus,
        IGeneratorReadings,
        IFaultsWarnings,
        IBasicViewStandard,

        IFrequencyBasic,
        ITuningParameters,
        IGammaThreshold,
        IIgnitionMode,
        IFrequencyStep,
        IFrequencyStepGain,
        IPulsingMode,
        IPulsingParameters,
        ISyncDelaySinglePulsing,
        ISlaveMaxOnTime,
        IPowerLimits,
        ISetPointRamping,
        IRampingMemoryMode,
        IArcConfiguration,
        IArcStatus,
        INetwork,
        IRecipe,
        IEditRecipe,
        IWatchdog,
        IPINReadOnly,
        ICexControl,
        IAutoRun,
        IPINEdit,
        IPerformanceMonitorStatistics,
        ILEDPanel,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        ILoopOperation,
        IDACSlider,

        IMotherboardOnboardADC,
        IUserCardADC,
        IDCSection12CHADCControl,
        IDCSectionADC1,
        IMeasurementOnboardADC,
        IMeasurementData,
        IMeasurementCorrectionFactors,
        IRegisterEditor,
        IFanSpeed4SingleCommand,
        IColdplateWaterThermistor,
        IThermistorResistanceCorrection,
        IOutputLatchData,
        IInputLatchData,
        IUserCardSetpointInput,
        IUserCardDCBiasInput,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,
        
        ISerialPort,
        IRealTimeClock,
        IEEPROMDigitalSignature,
        IEEPROM,
        ILogging,
        ISmithChart,
        IMonitor,
        IDataLogging,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        ISweepLog,
        ITuningLog,
        IResetStatistics,
        IEasyButton

    {
        // Returns the logging snapshot bytes. With UseTimedSnapshotForLogging set, it takes the
        // cached Full snapshot entry and sends nothing; otherwise it runs a fresh snapshot command
        // and returns the reply.
        protected virtual byte[] LoggingGetVarData_Snapshot()
        {
            if (UseTimedSnapshotForLogging)
            {
                return Snapshot[SnapshotVars.Full];
            }

            // The snapshot command number depends on the application mode: 222 in ALTEVEL mode and
            // 219 otherwise. Both return the same kind of byte block for logging.
            AEBusCmdData cmd;
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                cmd = new AEBusCmdData(222);
            }
            else
            {
                cmd = new AEBusCmdData(219);
            }

            // Any nonzero Execute result becomes the single byte 0xFF, so the error code itself is
            // not passed on.
            if (Comm.Execute(cmd, true) != 0)
                return new byte[] { 0xFF };

            // Copies just ReceivedDataLength bytes, so the result is exactly as long as the reply
            // whatever the length of ReceivedData.
            byte[] cmdData = new byte[cmd.ReceivedDataLength];
            Array.Copy(cmd.ReceivedData, cmdData, cmdData.Length);

            return cmdData;
        }
        // Sends command cmd with the param bytes as its payload and returns the reply trimmed to
        // ReceivedDataLength, or {0xFF} on a nonzero Execute result. When no params are given, C#
        // passes an empty array.
        protected virtual byte[] LoggingGetVarData_CmdStandard(byte cmd, params byte[] param)
        {
            AEBusCmdData b = new AEBusCmdData(cmd);
            b.WriteByteArray(param);

            if (Comm.Execute(b, true) != 0)
                return new byte[] { 0xFF };

            byte[] cmdData = new byte[b.ReceivedDataLength];
            Array.Copy(b.ReceivedData, cmdData, cmdData.Length);

            return cmdData;
        }
        // Decodes one value of the given CLR type at startIndex and returns its text. BitConverter
        // uses the machine's byte order, so on a little-endian PC the bytes 0x34 0x12 read as
        // UInt16 give "4660". Any type not listed, such as Int64, Double or SByte, throws; the
        // Single case formats with the current culture.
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
        // Reads an unsigned 16-bit raw power. With Features.HALO it is divided by 10 in decimal,
        // so 1234 gives "123.4"; otherwise it gives "1234". The monitor power getters apply the
        // same HALO rule.
        protected virtual string LoggingParseVarData_PowerSnapshot(byte[] data, int startIndex)
        {
            decimal res = (decimal)BitConverter.ToUInt16(data, startIndex);

            if (Features.HALO)
            {
                return (res / 10).ToString();
            }
            else
            {
                return res.ToString();
            }
        }
        // Reads a signed 32-bit value in hundredths using decimal division: 5025 gives "50.25" and
        // -310 gives "-3.1".
        protected virtual string LoggingParseVarData_ImpedanceSnapshot(byte[] data, int startIndex)
        {
            return ((decimal)BitConverter.ToInt32(data, startIndex) / 100).ToString();
        }
        // Reads the whole array as consecutive unsigned 16-bit codes joined by spaces. The loop
        // bound Length - 1 keeps every two-byte read inside the array, so a trailing odd byte is
        // ignored: 5 bytes give the codes at offsets 0 and 2. An array of 0 or 1 bytes gives
        // "None".
        protected virtual string LoggingParseVarData_CodeList(byte[] data)
        {
            List<ushort> values = new List<ushort>();
            for (int i = 0; i < data.Length - 1; i += 2)
            {
                values.Add(BitConverter.ToUInt16(data, i));
            }

            if (values.Count > 0)
            {
                return string.Join(" ", values);
            }
            else
            {
                return "None";
            }
        }
        // Signed 16-bit tenths: -25 gives "-2.5" and 215 gives "21.5".
        protected virtual string LoggingParseVarData_Temperatures(byte[] data, int startIndex)
        {
            decimal num = (decimal)BitConverter.ToInt16(data, startIndex);
            return string.Format("{0}", num / 10);
        }

        // Reports the output as on from the first process status byte. When GetProcessStatus
        // returns nonzero, on keeps the value the caller passed in and that result is returned.
        public override int GetOutputIsOn(ref bool on)
        {
            byte[] status;
            int temp = GetProcessStatus(out status);
            if (temp == 0)
            {
                // Shifting right by 5 and masking with 1 isolates bit 5: 0x25 gives on, 0x1F gives
                // off.
                on = ((status[0] >> 5) & 0x1) == 1;
            }

            return temp;
        }

        // Clears first so repeated setup never leaves duplicate plots, then adds one red plot fed
        // by GetSmithChartValues.
        public virtual void SetupSmithChartPlots()
        {
            SmithChartPlots.Clear();
            SmithChartPlots.Add(new SmithChartPlot("", Color.Red, GetSmithChartValues, 50, 0));
        }
        // Reads real and reactive impedance from the snapshot as signed 32-bit hundredths of an
        // ohm, so 5025 becomes 50.25. Any exception while reading, such as a byte array shorter
        // than four bytes, makes it return -1; real may already have been written when the
        // reactive read fails.
        public virtual int GetSmithChartValues(ref float real, ref float imaginary)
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

        // Rebuilds the monitor trace list. The power and setpoint traces share the left axis with
        // a 0 to 1000 range; frequency and the two impedances use the right axis.
        protected virtual void SetupMonitorVariables()
        {
            // Centres the frequency trace between MinFrequency and MaxFrequency. The midpoint is
            // cast to int and then integer-divided by 1000, so 1,900,000 and 2,100,000 give 2000.
            int midFrequency = (int)((MaxFrequency - MinFrequency) / 2 + MinFrequency)/1000;

            // Clearing before adding keeps repeated calls from duplicating traces.
            MonitorVariables.Clear();
            MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Power", "Watts", true, 0, 1000, MonitorGetForwardPower, Color.Red, 1));
            MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Power", "Watts", false, 0, 1000, MonitorGetReflectedPower, Color.Orange, 1));
            MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Power", "Watts", true, 0, 1000, MonitorGetDeliveredPower, Color.Green, 1));
            MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint", "Watts", true, 0, 1000, MonitorGetSetpoint, Color.Blue, 1));
            MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency", "Khz", true, midFrequency, 150, MonitorGetFrequency, Color.Orchid, 1));
            MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Impedance", "Ohms", false, 0, 20, MonitorGetRealImpedance, Color.Pink, 0.01));
            MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Impedance", "Ohms", false, 0, 20, MonitorGetReactiveImpedance, Color.SaddleBrown, 0.01));
        }
        // Every monitor getter follows the same contract: it returns 0 and sets value when its
        // snapshot entry exists, and returns -1 with value untouched when the entry is missing.
        public virtual int MonitorGetForwardPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ForwardPower))
            {
                // The ushort is widened to float before the HALO divide, so the division keeps its
                // fraction: 1235 becomes 123.5.
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ForwardPower], 0);
                if (Features.HALO)
                {
                    value = value / 10;
                }
                return 0;
            }
            return -1;
        }
        public virtual int MonitorGetReflectedPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReflectedPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ReflectedPower], 0);
                if (Features.HALO)
                {
                    value = value / 10;
                }
                return 0;
            }
            return -1;
        }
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
            return -1;
        }
        // Uses the same HALO divide as the power readings, so the setpoint and the powers stay on
        // one scale on the shared left axis.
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
            return -1;
        }
        // Returns the raw unsigned 32-bit frequency with no scaling, unlike the power and
        // impedance getters.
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
                // This reads 32 bits, as the Smith chart and the logging parser read the
                // same entry. Both are divided by 100 to get ohms.
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0)/100f;
                return 0;
            }
            return -1;
        }
        // The value is read as a signed Int32, so it can be negative: -310 becomes -3.1.
        public virtual int MonitorGetReactiveImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReactiveImpedance))
            {
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100f;
                return 0;
            }
            return -1;
        }

        // Fixed at 396,000,000 and not read from the device; a subclass can override it.
        public virtual int DDSClockFrequency { get { return 396000000; } }
        
        // Off and On send commands 1 and 2 with no payload and return the Execute result
        // unchanged; nothing is cached.
        public virtual int Off()
        {
            AEBusCmdData cmd = new AEBusCmdData(1);

            return Comm.Execute(cmd, true);
        }
        public virtual int On()
        {
            AEBusCmdData cmd = new AEBusCmdData(2);

            return Comm.Execute(cmd, true);
        }
        // Sends the mode byte with command 3 and stores it in RegulationMode only when Execute
        // returns 0, so a failed send leaves the cached mode as it was.
        public virtual int SetRegulationMode(byte mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(3);
            cmd.WriteByte(mode);

            int rtn = Comm.Execute(cmd, true);

            if (rtn == 0)
            {
                RegulationMode = mode;
            }

            return rtn;
        }
        // Command 4 sets the power limit; MaxPower is updated only after a successful send.
        public virtual int SetUserPowerLimit(ushort limit)
        {
            AEBusCmdData cmd = new AEBusCmdData(4);
            cmd.WriteUShort(limit);

            int rtn = Comm.Execute(cmd, true);

            if (rtn == 0)
            {
                MaxPower = limit;
            }

            return rtn;


        }
        // Command 5 sets the reflected limit; ReflectedPowerLimit changes only on success.
        public virtual int SetUserReflectedLimit(ushort limit)
        {
            AEBusCmdData cmd = new AEBusCmdData(5);
            cmd.WriteUShort(limit);

            int rtn = Comm.Execute(cmd, true);

            if (rtn == 0)
            {
                ReflectedPowerLimit = limit;
            }

            return rtn;


        }
        // Unlike the two limits above, this one updates no cached property.
        public virtual int SetUserExternalFeedbackLimit(ushort limit)
        {
            AEBusCmdData cmd = new AEBusCmdData(6);
            cmd.WriteUShort(limit);

            return Comm.Execute(cmd, true);
        }
        // Asks for confirmation first. Any answer but Yes returns 0 without sending, the same
        // value a successful restore returns.
        public virtual int RestoreFactoryDefaults()
        {
            if (VFP.Forms.AEMessageBox.Show("Restore Factory Defaults?", MessageButtons.YesNo, MessageBoxIcon.None) != DialogResult.Yes)
            {
                return 0;
            }

            AEBusCmdData cmd = new AEBusCmdData(7);
            // Command 7 carries a single zero short as its payload.
            cmd.WriteShort(0);

            int rtn = Comm.Execute(cmd, true);

            if (rtn == 0)
            {
                // OnResetting runs before the success message and only when the device accepted
                // the command.
                OnResetting();
                AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_SUCCESS, MessageButtons.OK, MessageBoxIcon.None);
            }

            return rtn;
        }

        // No cached setpoint is updated here; the monitor reads the setpoint from the Snapshot
        // entry instead.
        public virtual int SetSetpoint(ushort setpoint)
        {
            AEBusCmdData cmd = new AEBusCmdData(8);
            cmd.WriteUShort(setpoint);

            return Comm.Execute(cmd, true);
        }
        // The value is followed by one zero byte; MaxExternalLimit is updated only when Execute
        // returns 0.
        public virtual int SetMaxExternalFeedbackValue(ushort value)
        {
            AEBusCmdData cmd = new AEBusCmdData(9);
            cmd.WriteUShort(value);
            cmd.WriteByte(0);

            int rtn = Comm.Execute(cmd, true);

            if (rtn == 0)
            {
                MaxExternalLimit = value;
            }

            return rtn;
        }
        // Command 14 takes the mode byte; the result is not cached.
        public virtual int SetControlMode(byte mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(14);
            cmd.WriteByte(mode);

            return Comm.Execute(cmd, true);
        }
        
        // Command 21 edits recipes with a four-byte header followed by the int value. The header
        // holds the recipe number, a section byte (0 for recipe-wide fields, 1 for step fields),
        // the step number (0 for recipe-wide fields) and a field selector. Here section 0 with
        // field 0 sets the step count.
        public virtual int SetRecipeNumSteps(byte recipe, int NumSteps)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x00);
            cmd.WriteInt(NumSteps);

           return Comm.Execute(cmd, true);
        }
        // Section 0 with field 1 sets the iteration count.
        public virtual int SetRecipeNumIterations(byte recipe, int NumIterations)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x01);
            cmd.WriteInt(NumIterations);

            return Comm.Execute(cmd, true);
        }

        // Step fields use section 1 with the step number, and field selectors 0 to 6 mean type,
        // duration, setpoint, ramp mode, ramp rate, frequency mode and frequency. Each method
        // below uses one of them; this one uses 0.
        public virtual int SetRecipeStepType(byte recipe, byte step, int stepType)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(0x01);
            cmd.WriteByte(step);
            cmd.WriteByte(0x00);
            cmd.WriteInt(stepType);

            return Comm.Execute(cmd, true);
        }
        public virtual int SetRecipeStepDuration(byte recipe, byte step, int duration)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(0x01);
            cmd.WriteByte(step);
            cmd.WriteByte(0x01);
            cmd.WriteInt(duration);

            return Comm.Execute(cmd, true);
        }
        public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int setpoint)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(0x01);
            cmd.WriteByte(step);
            cmd.WriteByte(0x02);
            cmd.WriteInt(setpoint);

            return Comm.Execute(cmd, true);
        }
        public virtual int SetRecipeStepRampMode(byte recipe, byte step, int rampMode)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(0x01);
            cmd.WriteByte(step);
            cmd.WriteByte(0x03);
            cmd.WriteInt(rampMode);

            return Comm.Execute(cmd, true);
        }
        public virtual int SetRecipeStepRampRate(byte recipe, byte step, int rampRate)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(0x01);
            cmd.WriteByte(step);
            cmd.WriteByte(0x04);
            cmd.WriteInt(rampRate);

            return Comm.Execute(cmd, true);
        }
        public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int freqMode)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(0x01);
            cmd.WriteByte(step);
            cmd.WriteByte(0x05);
            cmd.WriteInt(freqMode);

            return Comm.Execute(cmd, true);
        }
        public virtual int SetRecipeStepFrequency(byte recipe, byte step, int frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(0x01);
            cmd.WriteByte(step);
            cmd.WriteByte(0x06);
            cmd.WriteInt(frequency);

            return Comm.Execute(cmd, true);
        }

        // Command 26 carries the pulsing settings, and its first 16-bit word picks the setting: 1
        // master/slave, 2 sync output, 4 sync input delay, 5 memory mode, 6 explicit enable, 7
        // enable, 8 arc management, 9 slave max on time. Settings with a 16-bit value add a zero
        // short after it. PulseMasterSlaveMode is cached only on success.
        public virtual int SetPulseMasterSlaveMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(26);
            cmd.WriteShort(1);
            cmd.WriteUShort(mode);
            cmd.WriteShort(0);

            int rtn = Comm.Execute(cmd, true);

            if ( rtn == 0 )
            {
                PulseMasterSlaveMode = mode;
            }

            return rtn;
        }
        public virtual int SetPulseSyncOutput(ushort onOff)
        {
            AEBusCmdData cmd = new AEBusCmdData(26);
            cmd.WriteShort(2);
            cmd.WriteUShort(onOff);
            cmd.WriteShort(0);

            return Comm.Execute(cmd, true);
        }
        // Selector 4 is followed directly by the delay as a uint, with no trailing zero word.
        public virtual int SetPulseSyncInputDelay(uint delay)
        {
            
            AEBusCmdData cmd = new AEBusCmdData(26);
            cmd.WriteShort(4);
            cmd.WriteUInt(delay);

            return Comm.Execute(cmd, true);
        }
        public virtual int SetPulseMemoryMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(26);
            cmd.WriteShort(5);
            cmd.WriteUShort(mode);
            cmd.WriteShort(0);

            return Comm.Execute(cmd, true);
        }
        public virtual int SetPulseExplicitEnableMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(26);
            cmd.WriteUShort(6);
            cmd.WriteUShort(mode);
            cmd.WriteShort(0);

            return Comm.Execute(cmd, true);
        }
        // Convert.ToUInt16 turns true into 1 and false into 0.
        public virtual int SetPulseEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(26);
            cmd.WriteUShort(7);
            cmd.WriteUShort(Convert.ToUInt16(enabled));
            cmd.WriteShort(0);

            return Comm.Execute(cmd, true);
        }
        // Selector 8; PulseArcMode is cached only when Execute returns 0.
        public virtual int SetPulseArcManagementMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(26);
            cmd.WriteShort(8);
            cmd.WriteUShort(mode);
            cmd.WriteShort(0);

            int rtn = Comm.Execute(cmd, true);

            if ( rtn == 0 )
            {
                PulseArcMode = mode;
            }

            return rtn;
        }

        // Selector 9 takes a uint with no trailing word, like selector 4.
        public virtual int SetSlaveMaxOnTime(uint time)
        {
            AEBusCmdData cmd = new AEBusCmdData(26);
            cmd.WriteShort(9);
            cmd.WriteUInt(time);

            return Comm.Execute(cmd, true);
        }

        // Command 28 selects the active recipe; nothing is cached.
        public virtual int SetActiveRecipe(ushort ActiveRecipe)
        {
            AEBusCmdData cmd = new AEBusCmdData(28);
            cmd.WriteUShort(ActiveRecipe);

            return Comm.Execute(cmd, true);
        }

        // Command 31 takes three 16-bit words. SetRampMemoryMode uses the same command with 2 as
        // its first word, then the memory mode and two zero words.
        public virtual int SetRampParameters(ushort mode, ushort up, ushort down)
        {
            AEBusCmdData cmd = new AEBusCmdData(31);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(up);
            cmd.WriteUShort(down);

            return Comm.Execute(cmd, true);
        }
        public virtual int SetRampMemoryMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(31);
            cmd.WriteUShort(2);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(0);
            cmd.WriteUShort(0);

            return Comm.Execute(cmd, true);

        }
        // Under command 32 a zero byte comes before the 16-bit phase offset.
        public virtual int SetCexPhaseOffset(ushort PhaseOffset )
        {
            AEBusCmdData cmd = new AEBusCmdData(32);
            cmd.WriteByte(0);
            cmd.WriteUShort(PhaseOffset);

            return Comm.Execute(cmd, true);
        }

        // Command 36 holds the arc settings: a selector byte from 0 to 11 followed by one ushort.
        // The selectors in order are suppression time, initial delay, setpoint delay, attempts,
        // reflected power detection mode, external input mode, RF power latch state, output signal
        // control, reflection coefficient window, reset of cumulative events, gamma detection mode
        // and reflected power threshold.
        public virtual int SetArcSuppressionTime(ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData(36);
            cmd.WriteByte(0);
            cmd.WriteUShort(time);

            return Comm.Execute(cmd, true);
        }
        public virtual int SetArcInitialDelayTime(ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData(36);
            cmd.WriteByte(1);
            cmd.WriteUShort(time);

            return Comm.Execute(cmd, true);
        }
        public virtual int SetArcSetpointDelayTime(ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData(36);
            cmd.WriteByte(2);
            cmd.WriteUShort(time);

            return Comm.Execute(cmd, true);
        }
        public virtual int SetArcNumberOfAttempts(ushort attempts)
        {
            AEBusCmdData cmd = new AEBusCmdData(36);
            cmd.WriteByte(3);
            cmd.WriteUShort(attempts);

            return Comm.Execute(cmd, true);
        }
        public virtual int SetArcReflectedPowerDetectionMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(36);
            cmd.WriteByte(4);
            cmd.WriteUShort(mode);

            return Comm.Execute(cmd, true);
        }
        public virtual int SetArcExternalInputMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(36);
            cmd.WriteByte(5);
            cmd.WriteUShort(mode);

            return Comm.Execute(cmd, true);
        }
        public virtual int SetArcRFPowerLatchState(ushort state)
        {
            AEBusCmdData cmd = new AEBusCmdData(36);
            cmd.WriteByte(6);
            cmd.WriteUShort(state);

            return Comm.Execute(cmd, true);
        }
        public virtual int SetArcOutputSignalControl(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(36);
            cmd.WriteByte(7);
            cmd.WriteUShort(mode);

            return Comm.Execute(cmd, true);
        }
        public virtual int SetArcReflectionCoefficientWindow(ushort window)
        {
            AEBusCmdData cmd = new AEBusCmdData(36);
            cmd.WriteByte(8);
            cmd.WriteUShort(window);

            return Comm.Execute(cmd, true);
        }
        // Selector 9 still needs its value word, and 0 is always sent as that value.
        public virtual int ResetCumulativeArcEvents()
        {
            AEBusCmdData cmd = new AEBusCmdData(36);
            cmd.WriteByte(9);
            cmd.WriteUShort(0);

            return Comm.Execute(cmd, true);
        }
        public virtual int SetArcGammaDetectionMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(36);
            cmd.WriteByte(10);
            cmd.WriteUShort(mode);

            return Comm.Execute(cmd, true);
        }
        public virtual int SetArcReflectedPowerThreshold(ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(36);
            cmd.WriteByte(11);
            cmd.WriteUShort(threshold);

            return Comm.Execute(cmd, true);
        }

        // Sends the timeout as one uint under command 32, with no leading byte.
        public virtual int SetTuningTimeoutValue(uint timeout)
        {
            AEBusCmdData cmd = new AEBusCmdData(32);
            cmd.WriteUInt(timeout);

            return Comm.Execute(cmd, true);
        }

        // Command 39 puts a zero byte before the timer word.
        public virtual int SetWatchdogTimer(ushort timer)
        {
            AEBusCmdData cmd = new AEBusCmdData(39);
            cmd.WriteByte(0);
            cmd.WriteUShort(timer);

            return Comm.Execute(cmd, true);
        }
        public virtual int SetAEBusTimeOut(ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData(40);
            cmd.WriteUShort(time);

            return Comm.Execute(cmd, true);
        }

        // Commands 44, 45 and 46 each take one uint frequency; no range check is made here.
        public virtual int SetMinimumTuningFrequency(uint freq)
        {
            AEBusCmdData cmd = new AEBusCmdData(44);
            cmd.WriteUInt(freq);

            return Comm.Execute(cmd, true);
        }
        public virtual int SetMaximumTuningFrequency(uint freq)
        {
            AEBusCmdData cmd = new AEBusCmdData(45);
            cmd.WriteUInt(freq);

            return Comm.Execute(cmd, true);
        }
        public virtual int SetTuningStartFrequency(uint frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(46);
            cmd.WriteUInt(frequency);

            return Comm.Execute(cmd, true);
        }
        // Command 48 takes one mode byte.
        public virtual int SetFrequencyMode(byte mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(48);
            cmd.WriteByte(mode);

            return Comm.Execute(cmd, true);
        }
        
        // Commands 58, 60 and 61 each send one uint and return the Execute result.
        public virtual int SetRetuningThreshold(uint threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(58);
            cmd.WriteUInt(threshold);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetTuneDelay(uint time)
        {
            AEBusCmdData cmd = new AEBusCmdData(60);
            cmd.WriteUInt(time);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetFixedFrequency(uint frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(61);
            cmd.WriteUInt(frequency);

            return Comm.Execute(cmd, true);
        }

        // Uses the same confirm-then-send pattern as RestoreFactoryDefaults: a decline returns 0
        // without sending. The payload is the single fixed byte 0xAA.
        public virtual int Reset()
        {

            if (AEMessageBox.Show("Reset Microprocesser?", MessageButtons.YesNo, MessageBoxIcon.None) != DialogResult.Yes)
            {
                return 0;
            }

            AEBusCmdData cmd = new AEBusCmdData(66);
            cmd.WriteByte(0xAA);

            int rtn = Comm.Execute(cmd, true);

            if (rtn == 0)
            {
                // OnResetting runs only after the device accepted the reset.
                OnResetting();
            }

            return rtn;
        }
        // Calls UnlockAdvanced with UnlockMode.Unlocked and raises OnUnlocked only when that
        // returns 0; either way the unlock result is returned.
        public override int Unlock()
        {
            int rtn = UnlockAdvanced(UnlockMode.Unlocked);

            if (rtn == 0)
            {
                OnUnlocked();
            }
            return rtn;
        }

        // The command 69 frame is subcommand 1, then the address, rate code and interface code,
        // one byte each.
        public virtual int SetSerialPortParameters(byte serialPort, byte address, byte rate, byte serialInterface)
        {
            AEBusCmdData cmd = new AEBusCmdData(69);
            cmd.WriteByte(1); //Sub command
            cmd.WriteByte(address);
            cmd.WriteByte(rate);
            cmd.WriteByte(serialInterface);

            return Comm.Execute(cmd, true);
        }
        // Command 70 sends the RTC fields as seven single bytes, from seconds up to year; the
        // frame keeps exactly this order.
        public virtual int SetTime(RTC Time)
        {
            AEBusCmdData cmd = new AEBusCmdData(70);
            cmd.WriteByte(Time.Seconds);
            cmd.WriteByte(Time.Minutes);
            cmd.WriteByte(Time.Hours);
            cmd.WriteByte(Time.DayOfWeek);
            cmd.WriteByte(Time.Day);
            cmd.WriteByte(Time.Month);
            cmd.WriteByte(Time.Year);

            return Comm.Execute(cmd, true);

        }
    }
}
