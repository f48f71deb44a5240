/*
 * Turns the device's monitor, Smith chart, data-logging and setter calls into numbered bus
 * commands, and decodes values cached in the Snapshot dictionary. Each setter builds an
 * AEBusCmdData from a command byte and a payload, runs it through Comm.Execute and returns that
 * status, where zero means success. On success a few setters also copy the new value into a cached
 * property. The chart and monitor readers take raw byte arrays from Snapshot and scale them: power
 * is divided by 10 when Features.HALO is set, and impedance by 100. The logging helpers either
 * reuse the full cached snapshot or request a fresh one, then turn slices of the reply into text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Lib;
using VFP.Forms.Configuration;
using VFP.Forms.Main;

namespace VFP.Devices
{
    internal partial class Device_7436007_A00 : AEDevice, IResetStatistics, IPowerOnOff, IControlMode, IRegulationMode, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, VFP.Forms.Main.Info.IUnitInfo, IFenneRo, VFP.Forms.Main.Info.IProcessStatus, IGeneratorReadings, IFaultsWarnings, IBasicViewStandard, IFrequencyBasicAndRampTime, IFrequencyBasic, ITuningParameters, IGammaThreshold, IIgnitionMode, IFrequencyStep, IFrequencyStepGain, ISweepAutoFrequency, ISweepParameters, IFrequencySkip, IFrequencyTuningMode, IFrequencyTuningMaskTime, IFastIgnitionTuning, IFastIgnition, IPulsingMode, IPulsingParameters, ISyncDelaySinglePulsing, ISlaveSinglePulsing, IPulsingOutput, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IMeasuredPulsingParameters, IPulsingCapabilities, IPulseMeasurementDelays, IPulsingRamp, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRamping, IAutoStabilityExtended, IAutoStability, IReflectedPowerTimer, IControlLoopGain, ISetpointChangeMaskTime, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, INetwork, IWatchdog, IPINReadOnly, IExtendedPINReadOnly, IAutoRun, IPINEdit, IExtendedPINEdit, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed, IFanSmokeDetector2, ILEDPanel, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditor32Bit, IDCSectionFPGA, IZynqRegisterSection, IThermistorDCRFColdplateHeatedAmbientDualInverter, IThermistorDCRFColdplateHeatedAmbient, IAirFlowCFM, IThermistorDeltaTemperature, IThermistorResistanceCorrection, IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IIMDControl, IRampingMemoryMode, ISerialPort, IRecipe, IEditRecipeFinalOutput, IEditRecipe, ICexControl, IUserReadbackFilterConfig, IUserCardLowScale, IRealTimeClock, IEEPROMDigitalSignature, IEEPROM, IConfigFile, IStatisticsDisplay, IStatisticsSamplePulseMaskAcquisitionPercentMode, IStatisticsSamplePulseMaskAcquisition, IStatisticsSamplePulseMask, IStatisticsSampleParams, ILogging, ISmithChart, IMonitor, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, ISweepLog, IEasyButtonConfigFile, IEasyButton
    {

        #region Data Logging

        protected virtual byte[] LoggingGetVarData_Snapshot()
        {
            // When timed snapshots are used for logging, the cached full snapshot is returned as
            // is. No bus command is sent, so the data is only as recent as the last time that
            // entry was stored.
            if (UseTimedSnapshotForLogging)
                return Snapshot[SnapshotVars.Full];

            // The snapshot command byte depends on the application mode: 0xDE in ALTEVEL mode,
            // 0xDB otherwise. The two branches differ only in that byte.
            if (VFP.Lib.AppStatus.VFP_MODE == VFPMode.AE)
            {
                // A nonzero status from Execute means the command failed. Instead of throwing, the
                // method returns the one-byte array 0xFF, so callers always get a non-null array.
                AECommLibrary.AEBusCmdData aeSnapshot = new AECommLibrary.AEBusCmdData((byte)0xDE);
                if (Comm.Execute(aeSnapshot, true) != 0)
                    return new byte[] { 0xFF };

                // Only the first ReceivedDataLength bytes are copied, so the returned array's
                // length equals the reported reply length whatever the size of the ReceivedData
                // buffer.
                byte[] data = new byte[aeSnapshot.ReceivedDataLength];
                Array.Copy(aeSnapshot.ReceivedData, data, data.Length);
                return data;
            }
            else
            {
                AECommLibrary.AEBusCmdData aeSnapshot = new AECommLibrary.AEBusCmdData((byte)0xDB);
                if (Comm.Execute(aeSnapshot, true) != 0)
                    return new byte[] { 0xFF };

                byte[] data = new byte[aeSnapshot.ReceivedDataLength];
                Array.Copy(aeSnapshot.ReceivedData, data, data.Length);
                return data;
            }
        }

        // Sends any logging query as command cmd with the param bytes as payload and returns the
        // reply trimmed to ReceivedDataLength. Like the snapshot path, it returns the one-byte
        // array 0xFF when Execute reports a nonzero status. Called with no params, param is an
        // empty array rather than null.
        protected virtual byte[] LoggingGetVarData_CmdStandard(byte cmd, params byte[] param)
        {
            AECommLibrary.AEBusCmdData aeCmd = new AECommLibrary.AEBusCmdData(cmd);
            aeCmd.WriteByteArray(param);

            if (Comm.Execute(aeCmd, true) != 0)
                return new byte[] { 0xFF };

            byte[] data = new byte[aeCmd.ReceivedDataLength];
            Array.Copy(aeCmd.ReceivedData, data, data.Length);
            return data;
        }

        // Decodes one value of the given numeric type from data at startIndex and formats it with
        // ToString, so Single's decimal separator follows the current culture. The match is on
        // Type.Name only: Byte, UInt16, UInt32, Int16, Int32 and Single are accepted, and any
        // other type, such as Double or SByte, throws. BitConverter reads in the host's byte
        // order, so bytes 0x34 0x12 at startIndex give "4660" as UInt16 on a little-endian host.
        protected virtual string LoggingParseVarData_Standard(byte[] data, int startIndex, Type type)
        {
            switch (type.Name)
            {
                case "Byte":
                    // A Byte reads a single element, so startIndex must lie inside data. For the
                    // wider types, BitConverter throws when fewer bytes than the type's size
                    // remain after startIndex.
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

        // Reads an unsigned 16-bit raw power. With Features.HALO the value is divided by 10 as a
        // decimal, so the tenth is kept exactly: raw 1234 gives "123.4". Without HALO the same raw
        // value is returned unscaled as "1234".
        protected virtual string LoggingParseVarData_PowerSnapshot(byte[] data, int startIndex)
        {
            decimal power = BitConverter.ToUInt16(data, startIndex);
            if (Features.HALO)
                return(power / 10).ToString();
            return power.ToString();
        }

        // Reads a signed 32-bit raw impedance and divides it by 100 as a decimal, so raw 5034
        // gives "50.34" and raw -250 gives "-2.5".
        protected virtual string LoggingParseVarData_ImpedanceSnapshot(byte[] data, int startIndex)
        {
            return ((decimal)BitConverter.ToInt32(data, startIndex) / 100).ToString();
        }

        // Treats the whole array as a run of unsigned 16-bit codes and joins them with single
        // spaces; for example, bytes 01 00 02 00 give "1 2" on a little-endian host.
        protected virtual string LoggingParseVarData_CodeList(byte[] data)
        {
            List<UInt16> codes = new List<ushort>();
            // The bound data.Length - 1 ends the loop before a read could run past the end, so a
            // trailing odd byte is left out. An empty or one-byte array yields no codes.
            for (int i = 0; i < data.Length - 1; i += 2)
            { 
                codes.Add(BitConverter.ToUInt16(data, i));
            }

            // With no codes, the text "None" is returned instead of an empty string.
            if (codes.Count > 0)
            {
                return string.Join(" ", codes);
            }
            else
            {
                return "None";
            }
        }

        // Temperatures are signed 16-bit tenths: raw 253 formats as "25.3" and raw -125 as
        // "-12.5". The decimal cast keeps the division exact.
        protected virtual string LoggingParseVarData_Temperatures(byte[] data, int startIndex)
        {
            decimal temp = (decimal)BitConverter.ToInt16(data, startIndex);
            return string.Format("{0}", temp / 10);
        }

        // Uses the same HALO scaling as the power snapshot but over an unsigned 32-bit raw value,
        // so statistics above 65535 raw still fit. Raw 100000 gives "10000" with Features.HALO and
        // "100000" without.
        protected virtual string LoggingParseVarData_PowerStatistics(byte[] data, int startIndex)
        {
            decimal power = BitConverter.ToUInt32(data, startIndex);
            if (Features.HALO)
                return (power / 10).ToString();
            return power.ToString();
        }
        #endregion

        // Reports the output state from bit 5 of the first process-status byte. A first byte of
        // 0x20 or 0x3F sets on to true, while 0x1F sets it to false.
        public override int GetOutputIsOn(ref bool on)
        {
            byte[] output_status;
            int status;

            // Assigning inside the condition keeps the status for the return. When it is nonzero,
            // on is left as the caller passed it, so callers must check the returned status before
            // using on.
            if ((status = GetProcessStatus(out output_status)) == 0)
                on = ((output_status[0] >> 5) & 0x01) == 1;

            return status;
        }

        #region Smith Chart

        /// <summary>
        /// Setup Smith Chart Plots
        /// </summary>
        public virtual void SetupSmithChartPlots()
        {
            // Clearing first means a repeated setup call replaces the plot list instead of adding
            // a second copy. The single plot takes its points from GetSmithChartValues.
            SmithChartPlots.Clear();
            SmithChartPlots.Add(new SmithChartPlot("", Color.Red, GetSmithChartValues, 50, 0));
        }

        /// <summary>
        /// Gets the Smith Chart Values
        /// </summary>
        /// <param name="real">Real Value</param>
        /// <param name="imaginary">Imaginary Value</param>
        /// <returns>Smith Values</returns>
        public virtual int GetSmithChartValues(ref float real, ref float imaginary)
        {
            try
            {
                // Both values are signed 32-bit hundredths read from the start of their snapshot
                // entries; for example, raw 5000 and -1250 give real 50 and imaginary -12.5.
                real = (BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100f);
                imaginary = (BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100f);
                return 0;
            }
            catch
            {
                // Any exception, such as a missing snapshot entry or one shorter than four bytes,
                // becomes -1. If only the reactive read fails, real has already been updated while
                // imaginary keeps its old value.
                return -1;
            }
        }
        #endregion

        #region Monitor

        /// <summary>
        /// Setup Monitor Variables
        /// </summary>
        protected virtual void SetupMonitorVariables()
        {
            // The midpoint of the frequency range is computed, cast to int, then integer-divided
            // by 1000. For example, limits of 12000000 and 14000000 give 13000000, then 13000.
            // That figure goes to the Frequency entry in the argument position where the power
            // entries pass 0.
            int center_freq = (int)((MaxFrequency - MinFrequency) / 2 + MinFrequency) / 1000;

            // Clearing before adding keeps a repeated setup call from duplicating entries. Each
            // entry pairs a label and a unit with the getter below that feeds it.
            MonitorVariables.Clear();
            MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Power", "Watts", true, 0, 1000, MonitorGetForwardPower, Color.Red, 1));
            MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Power", "Watts", false, 0, 1000, MonitorGetReflectedPower, Color.Orange, 1));
            MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Power", "Watts", true, 0, 1000, MonitorGetDeliveredPower, Color.Green, 1));
            MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint", "Watts", true, 0, 1000, MonitorGetSetpoint, Color.Blue, 1));
            MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency", "Khz", true, center_freq, 150, MonitorGetFrequency, Color.Orchid, 1));
            MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Impedance", "Ohms", false, 0, 20, MonitorGetRealImpedance, Color.Pink, 0.01));
            MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Impedance", "Ohms", false, 0, 20, MonitorGetReactiveImpedance, Color.SaddleBrown, 0.01));
        }

        // Each power getter returns -1 and leaves value unchanged when the snapshot lacks its key;
        // otherwise it decodes the entry from its first byte and returns 0. An entry that is
        // present but too short is not caught here, so BitConverter's exception reaches the
        // caller.
        public virtual int MonitorGetForwardPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ForwardPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ForwardPower], 0);
                // Because value is a float, the HALO division keeps tenths: raw 1234 becomes
                // 123.4.
                if (Features.HALO)
                    value = value / 10;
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
                    value = value / 10;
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
                    value = value / 10;
                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetSetpoint(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.Setpoint))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.Setpoint], 0);
                if (Features.HALO)
                    value = value / 10;
                return 0;
            }
            return -1;
        }

        // Frequency is read as an unsigned 32-bit value with no scaling, so the monitor receives
        // the stored count directly.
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
                // The monitor reads the same keys as Int32, as the Smith chart does. Dividing by
                // 100f gives ohms.
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100f;
                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetReactiveImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReactiveImpedance))
            {
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100f;
                return 0;
            }
            return -1;
        }


        #endregion

        // Returns a fixed constant without any bus command. Because the property is virtual, a
        // derived device can return a different figure.
        public virtual int DDSClockFrequency
        {
            get { return 396000000; }
        }

        // Off and On send commands 0x01 and 0x02 with no payload and pass Execute's status back
        // unchanged. Neither updates any cached state; GetOutputIsOn reads the state back from the
        // process status instead.
        public virtual int Off()
        {
            AECommLibrary.AEBusCmdData aeOff = new AECommLibrary.AEBusCmdData(0x01);
            return Comm.Execute(aeOff, true);
        }

        public virtual int On()
        {
            AECommLibrary.AEBusCmdData aeOn = new AECommLibrary.AEBusCmdData(0x02);
            return Comm.Execute(aeOn, true);
        }

        // The mode byte is the whole payload. RegulationMode is updated only when Execute returns
        // 0, so a rejected mode leaves the cached value as it was.
        public virtual int SetRegulationMode(Byte mode)
        {
            AECommLibrary.AEBusCmdData aeSetMode = new AECommLibrary.AEBusCmdData(0x03);
            aeSetMode.WriteByte(mode);
            int status = Comm.Execute(aeSetMode, true);

            if (status == 0)
                RegulationMode = mode;
            return status;
        }

        // The limit setters for commands 0x04 and 0x05 each send one unsigned 16-bit value. Only
        // on success do they copy it into MaxPower or ReflectedPowerLimit, so code reading those
        // properties sees the new limit without a re-read.
        public virtual int SetUserPowerLimit(UInt16 limit)
        {
            AECommLibrary.AEBusCmdData aeData = new AECommLibrary.AEBusCmdData(0x04);
            aeData.WriteUShort(limit);
            int status = Comm.Execute(aeData, true);

            if (status == 0)
                MaxPower = limit;
            return status;
        }

        public virtual int SetUserReflectedLimit(UInt16 limit)
        {
            AECommLibrary.AEBusCmdData aeData = new AECommLibrary.AEBusCmdData(0x05);
            aeData.WriteUShort(limit);
            int status = Comm.Execute(aeData, true);

            if (status == 0)
                ReflectedPowerLimit = limit;
            return status;
        }

        // Unlike the two limit setters above, this one caches nothing, so the new limit is only
        // visible by reading it back from the device.
        public virtual int SetUserExternalFeedbackLimit(UInt16 limit)
        {
            AECommLibrary.AEBusCmdData aeData = new AECommLibrary.AEBusCmdData(0x06);
            aeData.WriteUShort(limit);
            return Comm.Execute(aeData, true);
        }

        // The answer to the prompt sets the first payload byte: Yes sends 0x01 and No sends 0x00.
        // Any other result returns 0 without sending anything, so callers get the same status as
        // after a successful restore.
        public virtual int RestoreFactoryDefaults()
        {
            AECommLibrary.AEBusCmdData aeData = new AECommLibrary.AEBusCmdData(0x07);
            DialogResult dialogRes = AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_NETWORK_SETTINGS, VFP.Forms.MessageButtons.YesNoCancel, MessageBoxIcon.None);
            if (dialogRes == System.Windows.Forms.DialogResult.Yes)
                aeData.WriteByte(0x01);
            else if (dialogRes == System.Windows.Forms.DialogResult.No)
                aeData.WriteByte(0x00);
            else
                return 0;
            // A 0x00 byte always follows the answer byte, so every restore command that is sent
            // carries two payload bytes.
            aeData.WriteByte(0x00);
            int status = Comm.Execute(aeData, true);

            // OnResetting runs before the success message, and both happen only when Execute
            // returned 0. On failure, no message is shown and the nonzero status is returned.
            if (status == 0)
            {
                OnResetting();
                AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_SUCCESS, VFP.Forms.MessageButtons.OK, MessageBoxIcon.None);
            }

            return status;
        }

        // The setpoint is sent as a raw unsigned 16-bit value with no scaling, and nothing is
        // cached here.
        public virtual int SetSetpoint(UInt16 setpoint)
        {
            AECommLibrary.AEBusCmdData aeCmd = new AECommLibrary.AEBusCmdData(0x08);
            aeCmd.WriteUShort(setpoint);

            return Comm.Execute(aeCmd, true);
        }

        // The value is followed by a 0x00 byte, giving a three-byte payload. MaxExternalLimit
        // changes only on success.
        public virtual int SetMaxExternalFeedbackValue(UInt16 value)
        {
            AECommLibrary.AEBusCmdData aeCmd = new AECommLibrary.AEBusCmdData(0x09);
            aeCmd.WriteUShort(value);
            aeCmd.WriteByte(0x00);
            int status = Comm.Execute(aeCmd, true);

            if (status == 0)
                MaxExternalLimit = value;

            return status;
        }

        // Command 0x0E carries the mode byte alone; unlike SetRegulationMode, nothing is cached.
        public virtual int SetControlMode(Byte mode)
        {
            AECommLibrary.AEBusCmdData aeCmd = new AECommLibrary.AEBusCmdData(0x0E);
            aeCmd.WriteByte(mode);
            return Comm.Execute(aeCmd, true);
        }

        // Command 0x15 writes one recipe field. The header is the recipe number, a group byte, a
        // step index and a field selector, followed by a 32-bit value. Group 0x00 with step 0x00
        // addresses the whole recipe, where selector 0x00 is the step count, 0x01 the iterations
        // and 0x02 the final output state.
        public virtual int SetRecipeNumSteps(byte recipe, int NumSteps)
        {
            AECommLibrary.AEBusCmdData aeCmd = new AECommLibrary.AEBusCmdData(0x15);
            aeCmd.WriteByte(recipe);
            aeCmd.WriteByte(0x00);
            aeCmd.WriteByte(0x00);
            aeCmd.WriteByte(0x00);
            aeCmd.WriteInt(NumSteps);
            return Comm.Execute(aeCmd, true);
        }

        public virtual int SetRecipeNumIterations(byte recipe, int NumIterations)
        {
            AECommLibrary.AEBusCmdData aeCmd = new AECommLibrary.AEBusCmdData(0x15);
            aeCmd.WriteByte(recipe);
            aeCmd.WriteByte(0x00);
            aeCmd.WriteByte(0x00);
            aeCmd.WriteByte(0x01);
            aeCmd.WriteInt(NumIterations);
            return Comm.Execute(aeCmd, true);
        }

        public virtual int SetRecipeFinalOutputState(byte recipe, int outputState)
        {
            AECommLibrary.AEBusCmdData aeCmd = new AECommLibrary.AEBusCmdData(0x15);
            aeCmd.WriteByte(recipe);
            aeCmd.WriteByte(0x00);
            aeCmd.WriteByte(0x00);
            aeCmd.WriteByte(0x02);
            aeCmd.WriteInt(outputState);
            return Comm.Execute(aeCmd, true);
        }

        // Group 0x01 addresses the single step given by step, and the selector picks the field.
        // Here 0x00 is step type; the following methods use 0x01 duration, 0x02 setpoint, 0x03
        // ramp mode, 0x04 ramp rate, 0x05 frequency mode and 0x06 frequency. For example, recipe
        // 2, step 3, duration 500 sends 02 01 03 01, then the four bytes WriteInt makes of 500.
        public virtual int SetRecipeStepType(byte recipe, byte step, int stepType)
        {
            AECommLibrary.AEBusCmdData aeCmd = new AECommLibrary.AEBusCmdData(0x15);
            aeCmd.WriteByte(recipe);
            aeCmd.WriteByte(0x01);
            aeCmd.WriteByte(step);
            aeCmd.WriteByte(0x00);
            aeCmd.WriteInt(stepType);
            return Comm.Execute(aeCmd, true);
        }

        public virtual int SetRecipeStepDuration(byte recipe, byte step, int duration)
        {
            AECommLibrary.AEBusCmdData aeCmd = new AECommLibrary.AEBusCmdData(0x15);
            aeCmd.WriteByte(recipe);
            aeCmd.WriteByte(0x01);
            aeCmd.WriteByte(step);
            aeCmd.WriteByte(0x01);
            aeCmd.WriteInt(duration);
            return Comm.Execute(aeCmd, true);
        }

        public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int setpoint)
        {
            AECommLibrary.AEBusCmdData aeCmd = new AECommLibrary.AEBusCmdData(0x15);
            aeCmd.WriteByte(recipe);
            aeCmd.WriteByte(0x01);
            aeCmd.WriteByte(step);
            aeCmd.WriteByte(0x02);
            aeCmd.WriteInt(setpoint);
            return Comm.Execute(aeCmd, true);
        }

        public virtual int SetRecipeStepRampMode(byte recipe, byte step, int rampMode)
        {
            AECommLibrary.AEBusCmdData aeCmd = new AECommLibrary.AEBusCmdData(0x15);
            aeCmd.WriteByte(recipe);
            aeCmd.WriteByte(0x01);
            aeCmd.WriteByte(step);
            aeCmd.WriteByte(0x03);
            aeCmd.WriteInt(rampMode);
            return Comm.Execute(aeCmd, true);
        }

        public virtual int SetRecipeStepRampRate(byte recipe, byte step, int rampRate)
        {
            AECommLibrary.AEBusCmdData aeCmd = new AECommLibrary.AEBusCmdData(0x15);
            aeCmd.WriteByte(recipe);
            aeCmd.WriteByte(0x01);
            aeCmd.WriteByte(step);
            aeCmd.WriteByte(0x04);
            aeCmd.WriteInt(rampRate);
            return Comm.Execute(aeCmd, true);
        }

        public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int freqMode)
        {
            AECommLibrary.AEBusCmdData aeCmd = new AECommLibrary.AEBusCmdData(0x15);
            aeCmd.WriteByte(recipe);
            aeCmd.WriteByte(0x01);
            aeCmd.WriteByte(step);
            aeCmd.WriteByte(0x05);
            aeCmd.WriteInt(freqMode);
            return Comm.Execute(aeCmd, true);
        }

        public virtual int SetRecipeStepFrequency(byte recipe, byte step, int frequency)
        {
            AECommLibrary.AEBusCmdData aeCmd = new AECommLibrary.AEBusCmdData(0x15);
            aeCmd.WriteByte(recipe);
            aeCmd.WriteByte(0x01);
            aeCmd.WriteByte(step);
            aeCmd.WriteByte(0x06);
            aeCmd.WriteInt(frequency);
            return Comm.Execute(aeCmd, true);
        }

        // Command 0x1A sets one pulsing parameter, chosen by the 16-bit selector written first. A
        // 16-bit value is followed by a zero 16-bit pad. The 32-bit values of selectors 0x04, 0x09
        // and 0x0B fill the same room with no pad, so every pulsing setter here sends the selector
        // plus four bytes.
        public virtual int SetPulseMasterSlaveMode(UInt16 mode)
        {
            AECommLibrary.AEBusCmdData aeCmd = new AECommLibrary.AEBusCmdData(0x1A);
            aeCmd.WriteShort(0x01);
            aeCmd.WriteUShort(mode);
            aeCmd.WriteShort(0x00);
            int status = Comm.Execute(aeCmd, true);

            // Of the pulsing setters, only this one and the arc-management setter cache their
            // value, and each does so only when Execute returns 0.
            if (status == 0)
                PulseMasterSlaveMode = mode;

            return status;
        }

        public virtual int SetPulseSyncOutput(UInt16 onOff)
        {
            AECommLibrary.AEBusCmdData aeCmd = new AECommLibrary.AEBusCmdData(0x1A);
            aeCmd.WriteShort(0x02);
            aeCmd.WriteUShort(onOff);
            aeCmd.WriteShort(0x00);
            return Comm.Execute(aeCmd, true);
        }

        // Selector 0x04 carries the delay as a full 32-bit value, so no pad follows it.
        public virtual int SetPulseSyncInputDelay(UInt32 delay)
        {
            AECommLibrary.AEBusCmdData aeCmd = new AECommLibrary.AEBusCmdData(0x1A);
            aeCmd.WriteShort(0x04);
            aeCmd.WriteUInt(delay);
            return Comm.Execute(aeCmd, true);
        }

        public virtual int SetPulseMemoryMode(UInt16 mode)
        {
            AECommLibrary.AEBusCmdData aeCmd = new AECommLibrary.AEBusCmdData(0x1A);
            aeCmd.WriteShort(0x05);
            aeCmd.WriteUShort(mode);
            aeCmd.WriteShort(0x00);
            return Comm.Execute(aeCmd, true);
        }

        public virtual int SetPulseExplicitEnableMode(UInt16 mode)
        {
            AECommLibrary.AEBusCmdData aeCmd = new AECommLibrary.AEBusCmdData(0x1A);
            aeCmd.WriteUShort(0x06);
            aeCmd.WriteUShort(mode);
            aeCmd.WriteShort(0x00);
            return Comm.Execute(aeCmd, true);
        }

        // Convert.ToUInt16 turns true into 1 and false into 0, so the flag reaches the device as a
        // 16-bit value under selector 0x07.
        public virtual int SetPulseEnabled(bool enabled)
        {
            AECommLibrary.AEBusCmdData aeCmd = new AECommLibrary.AEBusCmdData(0x1A);
            aeCmd.WriteUShort(0x07);
            aeCmd.WriteUShort(Convert.ToUInt16(enabled));
            aeCmd.WriteShort(0x00);
            return Comm.Execute(aeCmd, true);
        }

        public virtual int SetPulseArcManagementMode(UInt16 mode)
        {
            AECommLibrary.AEBusCmdData aeCmd = new AECommLibrary.AEBusCmdData(0x1A);
            aeCmd.WriteShort(0x08);
            aeCmd.WriteUShort(mode);
            aeCmd.WriteShort(0x00);
            int status = Comm.Execute(aeCmd, true);

            // PulseArcMode follows the device only when the command succeeds; a failed send leaves
            // the previous cached mode.
            if (status == 0)
                PulseArcMode = mode;

            return status;
        }

        // Selector 0x09 carries a 32-bit time with no pad.
        public virtual int SetSlaveMaxOnTime(UInt32 time)
        {
            AECommLibrary.AEBusCmdData aeCmd = new AECommLibrary.AEBusCmdData(0x1A);
            aeCmd.WriteShort(0x09);
            aeCmd.WriteUInt(time);
            return Comm.Execute(aeCmd, true);
        }

        public virtual int SetPulseSyncOutputMode(UInt16 mode)
        {
            AECommLibrary.AEBusCmdData aeCmd = new AECommLibrary.AEBusCmdData(0x1A);
            aeCmd.WriteUShort(0x0A);
            aeCmd.WriteUShort(mode);
            aeCmd.WriteUShort(0x00);
            return Comm.Execute(aeCmd, true);
        }

        // Selector 0x0B carries the duty cycle as a 32-bit value, again with no pad.
        public virtual int SetPulseSlaveDutyCycle(UInt32 cycle)
        {
            AECommLibrary.AEBusCmdData aeCmd = new AECommLibrary.AEBusCmdData(0x1A);
            aeCmd.WriteUShort(0x0B);
            aeCmd.WriteUInt(cycle);
            return Comm.Execute(aeCmd, true);
        }

        // Selector 0x12 takes a 16-bit timeout followed by a zero 16-bit pad.
        public virtual int SetPulseSyncInputFaultTimeout(UInt16 timeout)
        {
            AECommLibrary.AEBusCmdData aeCmd = new AECommLibrary.AEBusCmdData(0x1A);
            aeCmd.WriteUShort(0x12);
            aeCmd.WriteUShort(timeout);
            aeCmd.WriteUShort(0x00);
            return Comm.Execute(aeCmd, true);
        }

        // The active recipe is a bare 16-bit value under command 0x1C, and nothing is cached.
        public virtual int SetActiveRecipe(UInt16 ActiveRecipe)
        {
            AECommLibrary.AEBusCmdData aeSet = new AECommLibrary.AEBusCmdData(0x1C);
            aeSet.WriteUShort(ActiveRecipe);
            return Comm.Execute(aeSet, true);
        }

        // Command 0x1F here carries three 16-bit fields, in the order mode, up, down.
        public virtual int SetRampParameters(UInt16 mode, UInt16 up, UInt16 down)
        {
            AECommLibrary.AEBusCmdData aeCmd = new AECommLibrary.AEBusCmdData(0x1F);
            aeCmd.WriteUShort(mode);
            aeCmd.WriteUShort(up);
            aeCmd.WriteUShort(down);
            return Comm.Execute(aeCmd, true);
        }

        // Shares command 0x1F with SetRampParameters but puts 0x02 in the first field, where that
        // method puts the mode. It then sends the memory mode and two zero fields, four fields in
        // all against that method's three.
        public virtual int SetRampMemoryMode(UInt16 mode)
        {
            AECommLibrary.AEBusCmdData aeCmd = new AECommLibrary.AEBusCmdData(0x1F);
            aeCmd.WriteUShort(0x02);
            aeCmd.WriteUShort(mode);
            aeCmd.WriteUShort(0x00);
            aeCmd.WriteUShort(0x00);
            return Comm.Execute(aeCmd, true);
        }

        // Command 0x20 takes a one-byte selector, 0x00 here, ahead of the 16-bit phase offset.
        public virtual int SetCexPhaseOffset(UInt16 PhaseOffset)
        {
            AECommLibrary.AEBusCmdData aePhase = new AECommLibrary.AEBusCmdData(0x20);
            aePhase.WriteByte(0x00);
            aePhase.WriteUShort(PhaseOffset);
            return Comm.Execute(aePhase, true);
        }

        #region Arc Configuration
        // Each arc setter sends command 0x24 with a one-byte selector, followed by one unsigned
        // 16-bit value, and caches nothing. The selectors run 0x00 through 0x06 in the order of
        // these methods. A new arc field needs its own selector byte and the same byte-then-value
        // layout.
        public virtual int SetArcSuppressionTime(UInt16 time)
        {
            AECommLibrary.AEBusCmdData aeCmd = new AECommLibrary.AEBusCmdData(0x24);
            aeCmd.WriteByte(0x00);
            aeCmd.WriteUShort(time);
            return Comm.Execute(aeCmd, true);
        }

        public virtual int SetArcInitialDelayTime(UInt16 time)
        {
            AECommLibrary.AEBusCmdData aeCmd = new AECommLibrary.AEBusCmdData(0x24);
            aeCmd.WriteByte(0x01);
            aeCmd.WriteUShort(time);
            return Comm.Execute(aeCmd, true);
        }

        public virtual int SetArcSetpointDelayTime(UInt16 time)
        {
            AECommLibrary.AEBusCmdData aeCmd = new AECommLibrary.AEBusCmdData(0x24);
            aeCmd.WriteByte(0x02);
            aeCmd.WriteUShort(time);
            return Comm.Execute(aeCmd, true);
        }

        public virtual int SetArcNumberOfAttempts(UInt16 attempts)
        {
            AECommLibrary.AEBusCmdData aeCmd = new AECommLibrary.AEBusCmdData(0x24);
            aeCmd.WriteByte(0x03);
            aeCmd.WriteUShort(attempts);
            return Comm.Execute(aeCmd, true);
        }

        public virtual int SetArcReflectedPowerDetectionMode(UInt16 mode)
        {
            AECommLibrary.AEBusCmdData aeCmd = new AECommLibrary.AEBusCmdData(0x24);
            aeCmd.WriteByte(0x04);
            aeCmd.WriteUShort(mode);
            return Comm.Execute(aeCmd, true);
        }

        public virtual int SetArcExternalInputMode(UInt16 mode)
        {
            AECommLibrary.AEBusCmdData aeCmd = new AECommLibrary.AEBusCmdData(0x24);
            aeCmd.WriteByte(0x05);
            aeCmd.WriteUShort(mode);
            return Comm.Execute(aeCmd, true);
        }

        public virtual int SetArcRFPowerLatchState(UInt16 state)
        {
            AECommLibrary.AEBusCmdData aeCmd = new AECommLibrary.AEBusCmdData(0x24);
            aeCmd.WriteByte(0x06);
            aeCmd.WriteUShort(state);
            return Comm.Execute(aeCmd, true);
        }
        #endregion
    }
}
