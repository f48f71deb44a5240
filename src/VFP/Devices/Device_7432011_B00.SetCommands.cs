/*
 * Gives one device model its logging data readers and parsers, its live monitor and Smith chart
 * values, a table of command status descriptions, and a set of setters that each send one bus
 * command. Each setter builds an AEBusCmdData with a command number and writes its payload in
 * order. It runs the command through Comm.Execute and treats 0 as success; some setters then copy
 * the sent value into a cached property. The monitor and Smith chart readers send no commands:
 * they decode entries that other code has already stored in the shared Snapshot dictionary. The
 * logging readers either reuse the stored full snapshot or query the unit, and the parse methods
 * turn byte ranges into display strings.
 */
using System;
using AECommLibrary;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using VFP.Forms;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.SmithChart;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;
using VFP.Lib;
using VFP.Forms.AutoRun;
using VFP.Forms.Main;

namespace VFP.Devices
{
    partial class Device_7432011_B00 : AEDevice, IPowerOnOff, IControlMode, IRegulationMode, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias
        , IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarningsNoClear, IBasicViewStandard
        , IFrequencyBasic, ITuningParameters, IGammaThreshold, IIgnitionMode, IFrequencyStep, IFrequencyStepGain, IPulsingMode, IPulsingParameters, ISyncDelaySinglePulsing
        , IPowerLimits, ISetPointRamping, IArcConfigurationMinusGamma, IArcStatusMinusCumulative, INetworkBasic, IWatchdog, IPINReadOnly, IAutoRun, IPINEdit, IPerformanceMonitorStatistics
        , ILEDPanelMinusCalibration, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, ILoopOperationSendOnlyRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1
        , IMeasurementOnboardADC, IMeasurementData, IMeasurementCorrectionFactors, IRegisterEditor, IThermistorDCRFColdplateHeatedAmbient, IThermistorDeltaTemperature, IThermistorResistanceCorrection, IOutputLatchData, IInputLatchData, IUserCardSetpointInput
        , IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, ISerialPort, ICexSimple, IRealTimeClock, IEEPROMDigitalSignature, IEEPROM, ILogging
        , ISmithChart, IMonitor, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, ISweepLog, ITuningLog, IEasyButton
    {
        #region Device Logging Virtual Methods

        /// <summary>
        /// Returns the raw bytes used for a logging snapshot, either from the stored Snapshot or
        /// fresh from the unit, and returns the single byte 0xFF when the bus call fails.
        /// </summary>
        protected virtual byte[] LoggingGetVarData_Snapshot()
        {
            // When timed snapshots are on, the stored full snapshot is returned as is, so no bus
            // traffic is made and the data is only as fresh as the last snapshot update.
            if (UseTimedSnapshotForLogging)
                return Snapshot[SnapshotVars.Full];

            AEBusCmdData cmd;

            // The snapshot command number depends on the application mode: ALTEVEL mode reads with
            // command 222, every other mode with command 219.
            if (AppStatus.VFP_MODE == VFPMode.AE)
                cmd = new AEBusCmdData((byte)222);
            else
                cmd = new AEBusCmdData((byte)219);

            // Any nonzero result from Execute counts as failure; the received data is not looked
            // at in that case.
            int errorCode = Comm.Execute(cmd);
            // Callers get a one-element array holding 0xFF instead of null, so a failure must be
            // told apart by content, not by a null check.
            if (errorCode != 0)
                return new byte[] { 0xFF };

            // The result array is sized to ReceivedDataLength, so it holds exactly the reported
            // payload length, and a reply with no data gives an empty array.
            byte[] logData = new byte[cmd.ReceivedDataLength];
            Array.Copy(cmd.ReceivedData, logData, logData.Length);

            return logData;
        }

        /// <summary>
        /// Sends an arbitrary command with the given parameter bytes as payload and returns the
        /// reply bytes, following the same 0xFF failure rule as the snapshot reader.
        /// </summary>
        protected virtual byte[] LoggingGetVarData_CmdStandard(byte cmd, params byte[] param)
        {
            AEBusCmdData aeCmd = new AEBusCmdData(cmd);
            // The params array is written in the order given; calling with no parameters sends the
            // command with an empty payload.
            aeCmd.WriteByteArray(param);

            int errorCode = Comm.Execute(aeCmd);
            if (errorCode != 0)
                return new byte[] { 0xFF };

            byte[] logData = new byte[aeCmd.ReceivedDataLength];
            Array.Copy(aeCmd.ReceivedData, logData, logData.Length);

            return logData;
        }

        /// <summary>
        /// Decodes one value of the named primitive type from data at startIndex and formats it
        /// with ToString. Matching is on the short type name only. Any other type throws, and a
        /// startIndex too close to the end makes BitConverter throw.
        /// </summary>
        protected virtual string LoggingParseVarData_Standard(byte[] data, int startIndex, Type type)
        {
            switch (type.Name)
            {
                case "Byte":
                    return data[startIndex].ToString();
                case "UInt16":
                    // BitConverter uses the machine's byte order, so on little-endian hosts the
                    // bytes 0x10 0x27 read as 10000.
                    return BitConverter.ToUInt16(data, startIndex).ToString();
                case "UInt32":
                    return BitConverter.ToUInt32(data, startIndex).ToString();
                case "Int16":
                    return BitConverter.ToInt16(data, startIndex).ToString();
                case "Int32":
                    return BitConverter.ToInt32(data, startIndex).ToString();
                case "Single":
                    // Single values are formatted with the current culture, so the decimal
                    // separator depends on the host settings.
                    return BitConverter.ToSingle(data, startIndex).ToString();
                default:
                    throw new Exception("Invalid Type");
            }
        }

        /// <summary>
        /// Reads an unsigned 16-bit power value. On HALO units it is divided by 10, and decimal
        /// division keeps the fraction: a raw 1234 is logged as 123.4 with HALO and as 1234
        /// without.
        /// </summary>
        protected virtual string LoggingParseVarData_PowerSnapshot(byte[] data, int startIndex)
        {
            decimal pow = BitConverter.ToUInt16(data, startIndex);

            if (Features.HALO)
                return (pow / 10).ToString();

            return pow.ToString();
        }

        protected virtual string LoggingParseVarData_ImpedanceSnapshot(byte[] data, int startIndex)
        {
            // The signed 32-bit raw value is in hundredths, and decimal division keeps both
            // digits, so a raw 5075 is logged as 50.75 and -250 as -2.5.
            decimal Zr = BitConverter.ToInt32(data, startIndex);
            return (Zr / 100).ToString();
        }

        /// <summary>
        /// Turns the whole array into space-separated unsigned 16-bit codes, reading two bytes per
        /// code from the start.
        /// </summary>
        protected virtual string LoggingParseVarData_CodeList(byte[] data)
        {
            List<ushort> fwList = new List<ushort>();
            // The loop bound stops one byte early, so a trailing odd byte is ignored; for example,
            // five bytes give two codes.
            for (int i = 0; i < data.Length - 1; i += 2)
            {
                fwList.Add(BitConverter.ToUInt16(data, i));
            }

            // An empty array, or a single byte, gives no codes and is logged as the word None
            // rather than an empty string.
            if (fwList.Count > 0)
                return String.Join(" ", fwList);
            else
                return "None";
        }

        /// <summary>
        /// Reads a signed 16-bit temperature in tenths, so a raw 253 is logged as 25.3 and a raw
        /// -15 as -1.5.
        /// </summary>
        protected virtual string LoggingParseVarData_Temperatures(byte[] data, int startIndex)
        {
            decimal temp = BitConverter.ToInt16(data, startIndex);

            return String.Format("{0}", (temp / 10));
        }

        #endregion


        #region IProcessStatus

        /// <summary>
        /// Reports whether RF output is on by reading the process status and testing bit 5 of its
        /// first byte.
        /// </summary>
        public override int GetOutputIsOn(ref bool on)
        {
            byte[] statusBytes;
            int error = GetProcessStatus(out statusBytes);
            // `on` is written only on success; on error it keeps whatever the caller passed in.
            if (error == 0)
                on = ((statusBytes[0] >> 5) & 1) == 1;
            return error;
        }

        #endregion


        #region ISmithChart

        /// <summary>
        /// Builds the single Smith chart plot, a red trace with an empty name whose values come
        /// from GetSmithChartValues.
        /// </summary>
        public virtual void SetupSmithChartPlots()
        {
            // Clearing first means calling this again replaces the plot instead of adding a second
            // copy.
            SmithChartPlots.Clear();
            SmithChartPlots.Add(new SmithChartPlot("", Color.Red, delegate (ref float real, ref float imaginary)
            {
                return GetSmithChartValues(ref real, ref imaginary);
            }));
        }

        /// <summary>
        /// Fills real and imaginary impedance in ohms from the stored snapshot and returns 0, or
        /// returns -1 if either entry cannot be decoded.
        /// </summary>
        public virtual int GetSmithChartValues(ref float real, ref float imaginary)
        {
            try
            {
                // This reads the impedance as a 32-bit value, as the monitor plots read the same
                // snapshot entries.
                real = BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100f;
                // If the reactive entry is missing or too short, the exception is caught after
                // `real` has already been updated, so a -1 result can leave the caller's real
                // value changed.
                imaginary = BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100f;
                return 0;
            }
            catch
            {
                return -1;
            }
        }

        #endregion


        #region IMonitor

        /// <summary>
        /// Replaces the monitor's variable list with seven plot entries, four power traces on the
        /// left axis and frequency and two impedance traces on the right. Each entry is wired
        /// through a delegate to one of the getters below.
        /// </summary>
        protected virtual void SetupMonitorVariables()
        {
            // The cast to int applies to the midpoint of the frequency range, and the division by
            // 1000 is then integer division. For example, a minimum of 12,000,000 and a maximum of
            // 14,000,000 give a midpoint of 13,000,000 and a value of 13000.
            int freqStep = (int)((MaxFrequency - MinFrequency) / 2 + MinFrequency) / 1000;
            // Clearing first keeps repeated setup calls from stacking duplicate traces.
            MonitorVariables.Clear();
            MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Power", "Watts", true, 0, 1000, delegate (ref float value) { return MonitorGetForwardPower(ref value); }, Color.Red));
            MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Power", "Watts", false, 0, 1000, delegate (ref float value) { return MonitorGetReflectedPower(ref value); }, Color.Orange));
            MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Power", "Watts", true, 0, 1000, delegate (ref float value) { return MonitorGetDeliveredPower(ref value); }, Color.Green));
            MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint", "Watts", true, 0, 1000, delegate (ref float value) { return MonitorGetSetpoint(ref value); }, Color.Blue));
            // freqStep goes in the argument position where the power and impedance entries pass 0,
            // so the frequency trace is the only one whose value there depends on the configured
            // range.
            MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency", "Khz", true, freqStep, 150, delegate (ref float value) { return MonitorGetFrequency(ref value); }, Color.Orchid));
            // The trailing 0.01 is passed only for the two impedance entries, which matches the
            // hundredths scale their getters divide out.
            MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Impedance", "Ohms", false, 0, 20, delegate (ref float value) { return MonitorGetRealImpedance(ref value); }, Color.Pink, 0.01));
            MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Impedance", "Ohms", false, 0, 20, delegate (ref float value) { return MonitorGetReactiveImpedance(ref value); }, Color.SaddleBrown, 0.01));
        }

        /// <summary>
        /// Reads forward power from the snapshot as unsigned 16-bit. It returns -1 and leaves value
        /// untouched if the entry is absent.
        /// </summary>
        public virtual int MonitorGetForwardPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ForwardPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ForwardPower], 0);
                // On HALO units the raw value is in tenths, so a raw 5000 is plotted as 500 watts;
                // otherwise it is plotted as read.
                if (Features.HALO)
                    value /= 10;
                return 0;
            }
            else
                return -1;
        }

        /// <summary>
        /// Same decoding and HALO scaling as forward power, applied to the reflected power snapshot
        /// entry.
        /// </summary>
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

        /// <summary>
        /// Same decoding and HALO scaling as forward power, applied to the delivered power snapshot
        /// entry.
        /// </summary>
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

        /// <summary>
        /// Reads the setpoint with the same unsigned 16-bit decoding and HALO tenths scaling as the
        /// power readings, so it plots on the same watts axis.
        /// </summary>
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

        /// <summary>
        /// Reads frequency as unsigned 32-bit and plots it unscaled; unlike the power readings, no
        /// HALO division is applied.
        /// </summary>
        public virtual int MonitorGetFrequency(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.Frequency))
            {
                // Storing a uint in a float can round large values, because float holds about
                // seven significant digits.
                value = BitConverter.ToUInt32(Snapshot[SnapshotVars.Frequency], 0);
                return 0;
            }
            else
                return -1;
        }

        /// <summary>
        /// The ContainsKey check guards only a missing entry; an entry shorter than four bytes
        /// still makes BitConverter throw.
        /// </summary>
        public virtual int MonitorGetRealImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.RealImpedance))
            {
                // The impedance is read as signed 32-bit hundredths, so a raw -250 is shown as
                // -2.5 ohms.
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100f;
                return 0;
            }
            else
                return -1;
        }

        /// <summary>
        /// Reactive impedance uses the same signed hundredths decoding as the real part, so a raw
        /// 1234 plots as 12.34 ohms.
        /// </summary>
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

        #endregion


        #region IFrequencyBasic

        /// <summary>
        /// Returns a fixed value rather than reading it from the unit, so every instance reports
        /// the same clock frequency.
        /// </summary>
        public virtual int DDSClockFrequency
        {
            get { return 396000000; }
        }

        #endregion


        #region AEDevice Command Virtual Methods

        /// <summary>
        /// Convert a command status response bit to a description string.
        /// </summary>
        /// <param name="csrCode">The bit value to parse.</param>
        /// <param name="csrDescription">On success, a description of parsed value. Unknown results in "Unknown Error".</param>
        /// <returns>Negative on failure.</returns>
        public override int GetCSRDescription(byte csrCode, ref string csrDescription)
        {
            // The codes are not contiguous; any value not listed, such as 3, 6 or 10, falls
            // through to Unknown Error.
            switch (csrCode)
            {
                case (0):
                    csrDescription = "Command accepted";
                    break;
                case (1):
                    csrDescription = "Command not accepted because the control mode is incorrect";
                    break;
                case (2):
                    csrDescription = "Command not accepted because output is on";
                    break;
                case (4):
                    csrDescription = "Command not accepted because it specifies a value that exceeds the limit for that parameter";
                    break;
                case (5):
                    csrDescription = "Command not accepted because user port off signal is active";
                    break;
                case (7):
                    csrDescription = "Command not accepted because one or more faults are active";
                    break;
                case (8):
                    csrDescription = "Command not accepted because setpoint ramping is active";
                    break;
                case (9):
                    csrDescription = "Command not accepted because the command’s data byte count is incorrect";
                    break;
                case (12):
                    csrDescription = "Command not accepted because feature is not available on unit";
                    break;
                case (17):
                    csrDescription = "Command not accepted because minimum off time active";
                    break;
                case (28):
                    csrDescription = "Command not accepted because setpoint exceeds user limit";
                    break;
                case (30):
                    csrDescription = "Command not accepted because EEPROM read / write error";
                    break;
                case (41):
                    csrDescription = "Command not accepted because one or more warnings are active";
                    break;
                case (42):
                    csrDescription = "Command not accepted because DHCP is active";
                    break;
                case (50):
                    csrDescription = "Command not accepted because frequency is out of range";
                    break;
                case (51):
                    csrDescription = "Command not accepted because duty cycle is out of range";
                    break;
                case (52):
                    csrDescription = "Command not accepted because minimum ON or OFF time violated";
                    break;
                case (61):
                    csrDescription = "Command not accepted because Real Time Clock was busy";
                    break;
                case (63):
                    csrDescription = "Command not accepted because flash mode is active";
                    break;
                case (99):
                    csrDescription = "Command not implemented";
                    break;
                default:
                    csrDescription = "Unknown Error";
                    break;
            }
            // Every path returns 0, including unknown codes, so the return value never tells a
            // caller that a code was unlisted.
            return 0;
        }

        /// <summary>
        /// Sends command 1 with no payload and passes the bus result straight back.
        /// </summary>
        public virtual int Off()
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)1);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Sends command 2 with no payload and passes the bus result straight back.
        /// </summary>
        public virtual int On()
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)2);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Sends the regulation mode as one byte with command 3.
        /// </summary>
        public virtual int SetRegulationMode(byte mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)3);
            cmd.WriteByte(mode);

            int error = Comm.Execute(cmd);
            // The cached RegulationMode changes only after the unit accepts the command, so a
            // rejected mode leaves the cache matching the previous value.
            if (error == 0)
                RegulationMode = mode;

            return error;
        }

        /// <summary>
        /// Sends command 4 with the limit as an unsigned 16-bit value.
        /// </summary>
        public virtual int SetUserPowerLimit(ushort limit)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)4);
            cmd.WriteUShort(limit);

            int error = Comm.Execute(cmd);
            // MaxPower is updated only on success, so it keeps following the last accepted limit.
            if (error == 0)
                MaxPower = limit;

            return error;
        }

        public virtual int SetUserReflectedLimit(ushort limit)
        {
            // Command 5 takes the reflected limit as an unsigned 16-bit value.
            AEBusCmdData cmd = new AEBusCmdData((byte)5);
            cmd.WriteUShort(limit);

            int error = Comm.Execute(cmd);
            // ReflectedPowerLimit follows the same update-on-success rule as MaxPower.
            if (error == 0)
                ReflectedPowerLimit = limit;

            return error;
        }

        /// <summary>
        /// Unlike the other limit setters, this one keeps no cached copy of the value it sends.
        /// </summary>
        public virtual int SetUserExternalFeedbackLimit(ushort limit)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)6);
            cmd.WriteUShort(limit);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Asks the user first; answering anything but Yes returns 0 without sending anything, so a
        /// declined prompt looks the same to callers as a success.
        /// </summary>
        public virtual int RestoreFactoryDefaults()
        {
            if (AEMessageBox.Show("Restore Factory Defaults?", MessageButtons.YesNo) != DialogResult.Yes)
                return 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)7);
            // The parameter key is written as a signed 16-bit zero after command 7.
            cmd.WriteShort(0); //Targeted parameter key

            int error = Comm.Execute(cmd);
            if (error == 0)
            {
                // OnResetting runs before the success message, and only when the command
                // succeeded.
                OnResetting();
                AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_SUCCESS, MessageButtons.OK, MessageBoxIcon.None);
            }

            return error;
        }

        /// <summary>
        /// Sends command 8 with the setpoint as an unsigned 16-bit value; no setpoint is cached
        /// here.
        /// </summary>
        public virtual int SetSetpoint(ushort setpoint)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)8);
            cmd.WriteUShort(setpoint);
            return Comm.Execute(cmd);
        }

        public virtual int SetMaxExternalFeedbackValue(ushort value)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)9);
            cmd.WriteUShort(value);
            // The payload is the 16-bit value followed by one zero byte, three bytes in all.
            cmd.WriteByte(0); //Specify half-scale or full-scale

            int error = Comm.Execute(cmd);
            // MaxExternalLimit is updated only after the unit accepts the value.
            if (error == 0)
                MaxExternalLimit = value;

            return error;
        }

        /// <summary>
        /// Command 14 takes the control mode as a single byte; nothing is cached.
        /// </summary>
        public virtual int SetControlMode(byte mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)14);
            cmd.WriteByte(mode);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Command 26 is shared by the pulse setters below. Each one writes a 16-bit selector (1
        /// here), then its value, and most add a 16-bit zero, so the selector decides which pulse
        /// setting changes.
        /// </summary>
        public virtual int SetPulseMasterSlaveMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)26);
            cmd.WriteShort(1);
            cmd.WriteUShort(mode);
            cmd.WriteShort(0); //Unused short for padding

            int error = Comm.Execute(cmd);
            // PulseMasterSlaveMode is cached only when the unit accepts the change.
            if (error == 0)
                PulseMasterSlaveMode = mode;

            return error;
        }

        /// <summary>
        /// Selector 2 of command 26, sent with the same selector, value and zero layout as the
        /// master/slave setter.
        /// </summary>
        public virtual int SetPulseSyncOutput(ushort onOff)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)26);
            cmd.WriteShort(2);
            cmd.WriteUShort(onOff);
            cmd.WriteShort(0);

            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Selector 4 is followed by a 32-bit delay and no trailing zero, so its payload is six
        /// bytes, the same length as the selectors that send a 16-bit value plus a 16-bit zero.
        /// </summary>
        public virtual int SetPulseSyncInputDelay(uint delay)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)26);
            cmd.WriteShort(4);
            cmd.WriteUInt(delay);

            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Selector 5 of command 26, using the six-byte selector, value and zero layout.
        /// </summary>
        public virtual int SetPulseMemoryMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)26);
            cmd.WriteShort(5);
            cmd.WriteUShort(mode);
            cmd.WriteShort(0);

            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Selector 6 is written as unsigned 16-bit; it occupies the same two bytes as the signed
        /// writes used for the other selectors.
        /// </summary>
        public virtual int SetPulseExplicitEnableMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)26);
            cmd.WriteUShort(6);
            cmd.WriteUShort(mode);
            cmd.WriteShort(0);

            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Selector 7 of command 26; the layout is selector, flag, then a 16-bit zero.
        /// </summary>
        public virtual int SetPulseEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)26);
            cmd.WriteUShort(7);
            // Convert.ToUInt16 turns true into 1 and false into 0, so the flag is sent as a 16-bit
            // 1 or 0.
            cmd.WriteUShort(Convert.ToUInt16(enabled));
            cmd.WriteShort(0);

            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Selector 8 of command 26; PulseArcMode is cached only after the unit accepts the value.
        /// </summary>
        public virtual int SetPulseArcManagementMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)26);
            cmd.WriteShort(8);
            cmd.WriteUShort(mode);
            cmd.WriteShort(0);

            int error = Comm.Execute(cmd);
            if (error == 0)
                PulseArcMode = mode;

            return error;
        }

        /// <summary>
        /// Command 31 carries three unsigned 16-bit values in the order mode, up, down; swapping
        /// the arguments would swap their meaning on the unit.
        /// </summary>
        public virtual int SetRampParameters(ushort mode, ushort up, ushort down)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)31);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(up);
            cmd.WriteUShort(down);

            return Comm.Execute(cmd);
        }

        /// <summary>
        /// The payload is a zero byte followed by the 16-bit phase offset.
        /// </summary>
        public virtual int SetCexPhaseOffset(ushort PhaseOffset)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)32);
            cmd.WriteByte(0);
            cmd.WriteUShort(PhaseOffset);

            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Command 36 is shared by the arc setters below. A leading byte from 0 to 8 selects the
        /// arc parameter, and a 16-bit value follows; this one uses selector 0.
        /// </summary>
        public virtual int SetArcSuppressionTime(ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)36);
            cmd.WriteByte(0);
            cmd.WriteUShort(time);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Selector 1 of command 36.
        /// </summary>
        public virtual int SetArcInitialDelayTime(ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)36);
            cmd.WriteByte(1);
            cmd.WriteUShort(time);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Selector 2 of command 36.
        /// </summary>
        public virtual int SetArcSetpointDelayTime(ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)36);
            cmd.WriteByte(2);
            cmd.WriteUShort(time);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Selector 3 of command 36; the attempt count is sent as unsigned 16-bit.
        /// </summary>
        public virtual int SetArcNumberOfAttempts(ushort attempts)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)36);
            cmd.WriteByte(3);
            cmd.WriteUShort(attempts);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Selector 4 of command 36.
        /// </summary>
        public virtual int SetArcReflectedPowerDetectionMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)36);
            cmd.WriteByte(4);
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Selector 5 of command 36.
        /// </summary>
        public virtual int SetArcExternalInputMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)36);
            cmd.WriteByte(5);
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Selector 6 of command 36.
        /// </summary>
        public virtual int SetArcRFPowerLatchState(ushort state)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)36);
            cmd.WriteByte(6);
            cmd.WriteUShort(state);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Selector 7 of command 36.
        /// </summary>
        public virtual int SetArcOutputSignalControl(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)36);
            cmd.WriteByte(7);
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Selector 8 of command 36.
        /// </summary>
        public virtual int SetArcReflectionCoefficientWindow(ushort window)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)36);
            cmd.WriteByte(8);
            cmd.WriteUShort(window);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Command 38 carries the timeout as an unsigned 32-bit value with no selector byte.
        /// </summary>
        public virtual int SetTuningTimeoutValue(uint timeout)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)38);
            cmd.WriteUInt(timeout);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// The payload is a zero byte followed by the 16-bit timer value.
        /// </summary>
        public virtual int SetWatchdogTimer(ushort timer)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)39);
            cmd.WriteByte(0);
            cmd.WriteUShort(timer);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Command 40 carries the timeout as an unsigned 16-bit value alone.
        /// </summary>
        public virtual int SetAEBusTimeOut(ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)40);
            cmd.WriteUShort(time);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Commands 44 and 45 set the lower and upper tuning limits; each takes one unsigned 32-bit
        /// frequency.
        /// </summary>
        public virtual int SetMinimumTuningFrequency(uint freq)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)44);
            cmd.WriteUInt(freq);
            return Comm.Execute(cmd);
        }

        public virtual int SetMaximumTuningFrequency(uint freq)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)45);
            cmd.WriteUInt(freq);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Command 46 takes the start frequency as unsigned 32-bit.
        /// </summary>
        public virtual int SetTuningStartFrequency(uint frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)46);
            cmd.WriteUInt(frequency);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Command 48 takes the frequency mode as one byte.
        /// </summary>
        public virtual int SetFrequencyMode(byte mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)48);
            cmd.WriteByte(mode);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Commands 58, 60 and 61 each send a single unsigned 32-bit value with no selector.
        /// </summary>
        public virtual int SetRetuningThreshold(uint threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)58);
            cmd.WriteUInt(threshold);
            return Comm.Execute(cmd);
        }

        public virtual int SetTuneDelay(uint time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)60);
            cmd.WriteUInt(time);
            return Comm.Execute(cmd);
        }

        public virtual int SetFixedFrequency(uint frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)61);
            cmd.WriteUInt(frequency);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Asks the user first and returns 0 without sending if they decline, like the factory
        /// restore.
        /// </summary>
        public virtual int Reset()
        {
            if (AEMessageBox.Show("Reset Microprocesser?", MessageButtons.YesNo) != DialogResult.Yes)
                return 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)66);
            // Command 66 is sent with this fixed one-byte payload; no caller value goes on the
            // bus.
            cmd.WriteByte(0xAA);

            int error = Comm.Execute(cmd);
            // OnResetting runs only if the bus call succeeded.
            if (error == 0)
                OnResetting();

            return error;
        }

        /// <summary>
        /// OnUnlocked is raised only when UnlockAdvanced returns 0.
        /// </summary>
        public override int Unlock()
        {
            int error = UnlockAdvanced(2);
            if (error == 0)
                OnUnlocked();

            return error;
        }

        /// <summary>
        /// The payload is a fixed 1 followed by address, rate and interface, one byte each; the
        /// serialPort argument is not written into the command.
        /// </summary>
        public virtual int SetSerialPortParameters(byte serialPort, byte address, byte rate, byte serialInterface)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)69);
            cmd.WriteByte(1);
            cmd.WriteByte(address);
            cmd.WriteByte(rate);
            cmd.WriteByte(serialInterface);

            return Comm.Execute(cmd);
        }

        /// <summary>
        /// The clock fields go out one byte each, seconds first and year last, so Year must fit in
        /// a single byte.
        /// </summary>
        public virtual int SetTime(RTC Time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)70);
            cmd.WriteByte(Time.Seconds);
            cmd.WriteByte(Time.Minutes);
            cmd.WriteByte(Time.Hours);
            cmd.WriteByte(Time.DayOfWeek);
            cmd.WriteByte(Time.Day);
            cmd.WriteByte(Time.Month);
            cmd.WriteByte(Time.Year);

            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Command 71 is shared by the network setters: a selector byte (0, 1, 2 or 5) comes first,
        /// then the data. Here the address bytes are written in array order with no length check.
        /// </summary>
        public virtual int SetIPAddress(byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)71);
            cmd.WriteByte((byte)0);
            cmd.WriteByteArray(address);

            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Selector 1 of command 71, followed by the address bytes as given.
        /// </summary>
        public virtual int SetDefaultGateway(byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)71);
            cmd.WriteByte((byte)1);
            cmd.WriteByteArray(address);

            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Selector 2 of command 71, followed by the mask bytes as given.
        /// </summary>
        public virtual int SetSubnetMask(byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)71);
            cmd.WriteByte((byte)2);
            cmd.WriteByteArray(address);

            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Selector 5 of command 71, followed by the flag written through WriteBool.
        /// </summary>
        public virtual int SetDHCPEnable(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)71);
            cmd.WriteByte((byte)5);
            cmd.WriteBool(enabled);

            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Command 80 payload: device byte, channel byte, then the 16-bit DAC value.
        /// </summary>
        public virtual int SetDACState(byte device, byte channel, ushort value)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)80);
            cmd.WriteByte(device);
            cmd.WriteByte(channel);
            cmd.WriteUShort(value);

            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Commands 83 with selector 0 and selector 1 write one latch byte each; only the selector
        /// tells the unit which latch to change.
        /// </summary>
        public virtual int SetUserCardOutputLatchData(byte data)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)83);
            cmd.WriteByte(0); //Output Latch
            cmd.WriteByte(data);

            return Comm.Execute(cmd);
        }

        public virtual int SetLEDPanelOutputLatchState(byte data)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)83);
            cmd.WriteByte(1); //Aux Output Latch
            cmd.WriteByte(data);

            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Command 87 uses the SubCommand property, not a payload byte, to pick its function;
        /// subcommand 1 is sent with a single 16-bit zero.
        /// </summary>
        public virtual int ResetPerformanceMonitorStatistics()
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)87);
            cmd.SubCommand = 0x01;
            cmd.WriteUShort(0);

            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Subcommand 2 sends an 18-byte payload: a 16-bit zero, a 32-bit zero, the 32-bit address,
        /// the 16-bit offset, a 16-bit zero, the 16-bit value and a final 16-bit zero, in that
        /// order.
        /// </summary>
        public virtual int SetMemoryAddressValue(uint address, ushort offset, ushort value)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)87);
            cmd.SubCommand = 0x02;
            cmd.WriteUShort(0);
            cmd.WriteUInt(0);
            cmd.WriteUInt(address);
            cmd.WriteUShort(offset);
            cmd.WriteUShort(0);
            cmd.WriteUShort(value);
            cmd.WriteUShort(0);

            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Subcommand 5 sends the destination, then signed gain and offset, 16 bits each.
        /// </summary>
        public virtual int SetUserCardSetpointInputGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)87); //Parameter in PerfMon
            cmd.SubCommand = 5;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);

            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Subcommand 6 uses the same destination, gain and offset layout as subcommand 5.
        /// </summary>
        public virtual int SetUserCardForwardPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)87); //Parameter in PerfMon
            cmd.SubCommand = 6;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);

            return Comm.Execute(cmd);
        }

        #endregion
    }
}
