/*
 * This part of a device class fetches and formats logging data, supplies live values to the
 * monitor and Smith chart views, and sends control and setup commands to the generator. Each
 * device command builds an AEBusCmdData packet with a command code and payload and runs it through
 * Comm.Execute, which returns a status compared against ReturnStatus.SUCCESS. The monitor and
 * Smith chart getters do not query the device. They decode byte arrays held in the shared Snapshot
 * dictionary, so they depend on something else having filled it. Several setters update a cached
 * property (RegulationMode, MaxPower, ReflectedPowerLimit, MaxExternalLimit, PulseMasterSlaveMode,
 * PulseArcMode) only after the device accepts the command, so those properties follow the last
 * value the device took.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.Statistics;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Monitor;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Technical;
using VFP.Forms.Technical.PIN;
using VFP.Forms.EEPROM;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.ResetStatistics;
using VFP.Forms.AutoRun;
using VFP.Forms.SmithChart;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Technical.UserCard;
using VFP.Lib;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Logging;
using AECommLibrary;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.EasyButton;
using VFP.Forms.Technical.DCSection;

namespace VFP.Devices
{
    partial class Device_7436025_A00 : AEDevice,
        IResetStatistics,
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

        IFrequencyBasicAndRampTime,
        IFrequencyBasic,
        ITuningParameters,
        IGammaThreshold,

        IIgnitionMode,
        IFrequencyStep,
        IFrequencyStepGain,
        ISweepAutoFrequency,
        ISweepParameters,
        IFrequencySkip,
        IFrequencyTuningMode,
        IFrequencyTuningMaskTime,
        IFastIgnitionTuning,
        IFastIgnition,

        IPulsingMode,
        IPulsingParameters,
        ISyncDelaySinglePulsing,
        ISlaveSinglePulsing,
        IPulsingOutput,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IMeasuredPulsingParameters,
        IPulsingCapabilities,
        IPulseMeasurementDelays,
        IPulsingRamp,

        IPowerLimitsCorrectionCoeff,
        IPowerLimits,

        ISetPointRamping,

        IAutoStabilityExtended,
        IAutoStability,

        IReflectedPowerTimer,

        IControlLoopGain,

        ISetpointChangeMaskTime,

        IArcConfigurationReflectedPowerThreshold,
        IArcConfiguration,
        IArcStatus,

        INetwork,

        IWatchdog,

        IPINReadOnly,
        IExtendedPINReadOnly,
        IAutoRun,

        IPINEdit,
        IExtendedPINEdit,

        IPerformanceMonitorStatistics,
        IFanOperation4,
        IFanSpeed,
        IFanSmokeDetector2,
        ILEDPanel,

        IDCVoltageOffsetCalibration,
        IDCCurrentOffsetCalibration,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        ILoopOperationRFBiasSecondary,
        ILoopOperationRFBiasDrive,
        IDACSlider,

        IMotherboardOnboardADC,
        IUserCardADC,
        IDCSectionADC2,
        IDCSectionADC1,
        IRFCBoardADCControl,

        IMeasurementData,
        IMeasurementCorrectionFactors,

        IMaskedFaultsNVSetState,
        IMaskedFaultsNV,

        IRegisterEditor32Bit,
        IDCSectionFPGA,
        IZynqRegisterSection,

        IThermistorDCRFColdplateHeatedAmbientDualInverter,

        IThermistorDCRFColdplateHeatedAmbient,
        IAirFlowCFM,
        IThermistorDeltaTemperature,
        IThermistorResistanceCorrection,

        IUserCardBase,
        IOutputLatchData,
        IInputLatchData,
        IUserCardSetpointInput,
        IUserCardDCBiasInput,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,

        IIMDControl,
        IRampingMemoryMode,
        ISerialPort,
        IRecipe,
        IEditRecipeFinalOutput,
        IEditRecipe,
        ICexControl,

        IUserReadbackFilterConfig,
        IUserCardLowScale,

        IRealTimeClock,

        IEEPROMDigitalSignature,
        IEEPROM,

        IConfigFile,

        IStatisticsDisplay,
        IStatisticsSamplePulseMaskAcquisitionPercentMode,
        IStatisticsSamplePulseMaskAcquisition,
        IStatisticsSamplePulseMask,
        IStatisticsSampleParams,

        ILogging,

        ISmithChart,

        IMonitor,

        IDataLogging,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,

        ISweepLog,

        IEasyButtonConfigFile,
        IEasyButton
    {
        #region Logging

        // These methods are used to execute and parse various types of commands for logging.
        // Incase a device doesn't conform to the normal protocol, it may be necessary to
        // override some method.

        // Execute's the device's snapshot command to get all statistics.
        protected virtual byte[] LoggingGetVarData_Snapshot()
        {
            // When UseTimedSnapshotForLogging is set, no command is sent. The method returns
            // whatever bytes are stored under SnapshotVars.Full, so the result is only as fresh as
            // the last timed snapshot.
            if (UseTimedSnapshotForLogging)
            {
                return Snapshot[SnapshotVars.Full];
            }
            else
            {
                AEBusCmdData packet;
                // The snapshot command depends on the application mode. In ALTEVEL mode the legacy
                // power status command is used; in every other mode the advanced attributes
                // command is used.
                if (AppStatus.VFP_MODE == VFPMode.AE)
                {
                    // When VFP_MODE equals VFPMode.AE the legacy power status command code is
                    // sent; for any other mode the advanced attributes command code is sent.
                    // Neither packet carries a payload.
                    packet = new AEBusCmdData((byte)DeviceVariables.GetLegacyPowerStatus);
                }
                else
                {
                    packet = new AEBusCmdData((byte)DeviceVariables.GetAdvancedAttributesN);
                }
                // On success the result is trimmed to ReceivedDataLength bytes. On failure a
                // one-byte array holding 0xFF comes back instead of a status code, so the caller
                // only learns of the failure from the content. Parsers reading two or four bytes
                // from such a buffer will throw in BitConverter.
                int retVal = Comm.Execute(packet, true);
                if (retVal == ReturnStatus.SUCCESS)
                {
                    // run after command is complete
                    byte[] data = new byte[packet.ReceivedDataLength];
                    Array.Copy(packet.ReceivedData, data, data.Length);
                    return data;
                }
                else
                {
                    // Return invalid data buffer if command isn't successful
                    return new byte[] { 0xFF };
                }
            }
        }

        // Execute's the device's variable that is specified by the given command code. This protected virtual has
        // some parameters which some devices may not use, and thus can be ignored.
        protected virtual byte[] LoggingGetVarData_CmdStandard(byte cmd, params byte[] param)
        {
            // The command code goes into the packet constructor and any extra param bytes are
            // appended as they stand. The result follows the same rule as the snapshot fetch:
            // exactly ReceivedDataLength bytes on success, and the single byte 0xFF on any failed
            // status.
            AEBusCmdData packet = new AEBusCmdData(cmd);
            packet.WriteByteArray(param);
            int retVal = Comm.Execute(packet, true);
            if (retVal == ReturnStatus.SUCCESS)
            {
                // run after command is complete
                byte[] data = new byte[packet.ReceivedDataLength];
                Array.Copy(packet.ReceivedData, data, data.Length);
                return data;
            }
            else
            {
                // Return invalid data buffer if command isn't successful
                return new byte[] { 0xFF };
            }
        }

        // Parses data retrived from the device during logging, from one of its variables. The start index can be
        // used to parse a variable which begins at a certain index in the reponse's data, such as if the variable
        // was part of device's snapshot.
        protected virtual string LoggingParseVarData_Standard(byte[] data, int startIndex, Type type)
        {
            // Dispatch is on the simple type name, so only these six CLR types are accepted. Any
            // other type, such as Int64 or Double, throws. Values are read in host byte order, so
            // the bytes {0x10, 0x27} at startIndex 0 read as UInt16 give "10000".
            switch (type.Name)
            {
                case "Byte":
                    // A Byte reads one element. The other cases need two or four bytes at
                    // startIndex, otherwise BitConverter throws, so a short or failed response
                    // cannot be parsed at a nonzero offset.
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

        protected virtual string LoggingParseVarData_PowerSnapshot(byte[] data, int startIndex)
        {
            // The raw value is an unsigned 16-bit count. When Features.HALO is set it is treated
            // as tenths of a watt: 1234 becomes "123.4", and without HALO it stays "1234". Decimal
            // division keeps the printed tenth exact.
            decimal val = BitConverter.ToUInt16(data, startIndex);
            if (Features.HALO)
            {
                return (val / 10).ToString();
            }
            else
            {
                return val.ToString();
            }
        }

        protected virtual string LoggingParseVarData_ImpedanceSnapshot(byte[] data, int startIndex)
        {
            // The signed 32-bit value is in hundredths, and decimal division gives exact text. For
            // example, 5025 gives "50.25".
            return ((decimal)BitConverter.ToInt32(data, startIndex) / 100).ToString();
        }

        protected virtual string LoggingParseVarData_CodeList(byte[] data)
        {
            List<ushort> codes = new List<ushort>();
            // The bound i < Length - 1 makes sure i + 1 exists before reading a pair. For example,
            // {0x01,0x00,0x02,0x00} yields codes 1 and 2, joined as "1 2".
            for (int i = 0; i < data.Length - 1; i += 2)
            {
                // drop last code if byte array had uneven length
                codes.Add(BitConverter.ToUInt16(data, i));
            }
            // An empty array, or one holding a single byte such as the 0xFF failure buffer,
            // produces no codes and so logs "None".
            if (codes.Count > 0)
            {
                return String.Join(" ", codes);
            }
            else
            {
                return "None";
            }
        }

        protected virtual string LoggingParseVarData_Temperatures(byte[] data, int startIndex)
        {
            // Temperature is a signed 16-bit value in tenths, so the raw value -25 prints as
            // "-2.5" and 215 prints as "21.5".
            decimal val = BitConverter.ToInt16(data, startIndex);
            return string.Format("{0}", val / 10);
        }
        
        protected virtual string LoggingParseVarData_PowerStatistics(byte[] data, int startIndex)
        {
            // This is the 32-bit unsigned counterpart of the power snapshot parser, with the same
            // HALO rule. For example, 100000 becomes "10000" on HALO and "100000" otherwise.
            decimal val = BitConverter.ToUInt32(data, startIndex);
            if (Features.HALO)
            {
                return (val / 10).ToString();
            }
            else
            {
                return val.ToString();
            }
        }

        // Normally when an output turns itself off due to a fault, a rising edge on AEOk is needed before
        // an output can be turned on again. For the Innova+, this rising edge is not needed, so the assumption
        // is made that if output is currently turned off because of a fault, it is still in a state where is
        // will turn on when the output on command is issued.
        public override int GetOutputIsOn(ref bool on)
        {
            byte[] processStatus;
            // The on state is taken from the process status response, not tracked locally. If the
            // status read fails, on is left as the caller passed it and only the failing status is
            // returned.
            int retVal = GetProcessStatus(out processStatus);
            if (retVal == ReturnStatus.SUCCESS)
            {
                // Bit 5: On
                byte onBit = (byte)((processStatus[0] >> 5) & 1);
                // For example, a first status byte of 0x25 shifts to 1 and gives true, while 0x1F
                // shifts to 0 and gives false.
                on = (onBit == 1) ? true : false;
            }
            return retVal;
        }

        #endregion

        #region Control

        public virtual void SetupSmithChartPlots()
        {
            // The list is cleared first, so calling setup again leaves exactly one plot. That plot
            // draws its points through GetSmithChartValues.
            SmithChartPlots.Clear();
            SmithChartPlots.Add(new SmithChartPlot("", Color.Red,
                            new SmithChartPlot.GetSmithValuesDelegate(GetSmithChartValues), 50, 0));
        }

        // Gets values used by Smith Chart GUI for Innova+ Logging
        public virtual int GetSmithChartValues(ref float real, ref float imaginary)
        {
            try
            {
                // Both components come from the snapshot as signed 32-bit hundredths. Any failure,
                // such as a missing key or a short array, is caught and reported as -1. Because
                // real is assigned first, it may already hold a new value when the imaginary read
                // fails.
                real = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100;
                imaginary = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100;
                return 0;
            }
            catch
            {
                return -1;
            }
        }

        protected virtual void SetupMonitorVariables()
        {
            // This is the midpoint of the frequency range, truncated to whole kilohertz by integer
            // division. For example, Min 400000 and Max 440000 give 20000 + 400000 = 420000, then
            // 420. The frequency variable takes it where the other variables pass 0.
            int avg = (int)(MaxFrequency - MinFrequency) / 2 + (int)MinFrequency;
            avg = avg / 1000;
            // Clearing first keeps repeated setup calls from adding duplicate variables.
            MonitorVariables.Clear();
            MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Power", "Watts", true, 0, 1000,
                new MonitorVariable.GetMonitorValueCommand(MonitorGetForwardPower), Color.Red, 1));
            MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Power", "Watts", false, 0, 1000,
                new MonitorVariable.GetMonitorValueCommand(MonitorGetReflectedPower), Color.Orange, 1));
            MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Power", "Watts", true, 0, 1000,
                new MonitorVariable.GetMonitorValueCommand(MonitorGetDeliveredPower), Color.Green, 1));
            MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint", "Watts", true, 0, 1000,
                new MonitorVariable.GetMonitorValueCommand(MonitorGetSetpoint), Color.Blue, 1));
            MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency", "Khz", true, avg, 150,
                new MonitorVariable.GetMonitorValueCommand(MonitorGetFrequency), Color.Orchid, 1));
            MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Impedance", "Ohms", false, 0, 20,
                new MonitorVariable.GetMonitorValueCommand(MonitorGetRealImpedance), Color.Pink, 0.01));
            MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Impedance", "Ohms", false, 0, 20,
                new MonitorVariable.GetMonitorValueCommand(MonitorGetReactiveImpedance), Color.SaddleBrown, 0.01));
        }

        // For Halo style generators using value * 0.1, for normal generators treat as is.
        public virtual int MonitorGetForwardPower(ref float value)
        {
            // The ContainsKey check returns -1 when no snapshot value exists yet. A stored array
            // shorter than two bytes would still throw, because there is no try block here. With
            // HALO, a raw 2500 becomes 250.0.
            if (Snapshot.ContainsKey(SnapshotVars.ForwardPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ForwardPower], 0);
                if (Features.HALO)
                {
                    value = value / 10f;
                }
                return ReturnStatus.SUCCESS;
            }
            return -1;
        }

        // For Halo style generators using value * 0.1, for normal generators treat as is.
        public virtual int MonitorGetReflectedPower(ref float value)
        {
            // Decoded the same way as forward power: an unsigned 16-bit value at offset 0, divided
            // by 10 only for HALO, and -1 when the key is absent.
            if (Snapshot.ContainsKey(SnapshotVars.ReflectedPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ReflectedPower], 0);
                if (Features.HALO)
                {
                    value = value / 10f;
                }
                return ReturnStatus.SUCCESS;
            }
            return -1;
        }

        // For Halo style generators using value * 0.1, for normal generators treat as is.
        public virtual int MonitorGetDeliveredPower(ref float value)
        {
            // Delivered power uses the same unsigned 16-bit decoding and HALO tenths rule as
            // forward power. For example, 987 becomes 98.7 on HALO.
            if (Snapshot.ContainsKey(SnapshotVars.DeliveredPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.DeliveredPower], 0);
                if (Features.HALO)
                {
                    value = value / 10f;
                }
                return ReturnStatus.SUCCESS;
            }
            return -1;
        }

        // For Halo style generators using value * 0.1, for normal generators treat as is.
        public virtual int MonitorGetSetpoint(ref float value)
        {
            // The setpoint is decoded like the power readings, so on HALO units a raw 500 reports
            // 50.0.
            if (Snapshot.ContainsKey(SnapshotVars.Setpoint))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.Setpoint], 0);
                if (Features.HALO)
                {
                    value = value / 10f;
                }
                return ReturnStatus.SUCCESS;
            }
            return -1;
        }

        // Frequency bytes in snapshot are little endian, thus use get UInt32 from offset 0.
        public virtual int MonitorGetFrequency(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.Frequency))
            {
                // No scaling is applied here. The unsigned count is converted to float as it
                // stands, and values above 16,777,216 are rounded to the nearest representable
                // float.
                value = BitConverter.ToUInt32(Snapshot[SnapshotVars.Frequency], 0);
                return ReturnStatus.SUCCESS;
            }
            return -1;
        }

        // Real Impedance bytes in snapshot as little endian signed 32-bit number where value is (real impedance * 100)
        public virtual int MonitorGetRealImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.RealImpedance))
            {
                // Here impedance is decoded as a signed 32-bit value scaled by 100. For example,
                // -1234 gives -12.34.
                value = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100;
                return ReturnStatus.SUCCESS;
            }
            return -1;
        }

        // Reactive Impedance bytes in snapshot as little endian signed 32-bit number where value is (reactive impedance * 100)
        public virtual int MonitorGetReactiveImpedance(ref float value)
        {
            // Same decoding as the real part: a signed 32-bit value at offset 0 divided by 100, so
            // the raw value 250 gives 2.5.
            if (Snapshot.ContainsKey(SnapshotVars.ReactiveImpedance))
            {
                value = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100;
                return ReturnStatus.SUCCESS;
            }
            return -1;
        }


        public virtual int DDSClockFrequency
        {
            // A fixed value for this device that subclasses can override. Nothing in this part
            // reads it.
            get { return 396000000; }
        }

        public virtual int Off()
        {
            // The power off command carries no payload. Nothing is cached, so callers that need
            // the output state must read it back with GetOutputIsOn.
            AEBusCmdData packet = new AEBusCmdData((byte)DeviceVariables.PowerOff);
            return Comm.Execute(packet, true);
        }

        public virtual int On()
        {
            // Like Off, this sends a bare command code and returns the device's status without
            // changing any local state.
            AEBusCmdData packet = new AEBusCmdData((byte)DeviceVariables.PowerOn);
            return Comm.Execute(packet, true);
        }

        public virtual int SetRegulationMode(byte mode)
        {
            AEBusCmdData packet = new AEBusCmdData((byte)DeviceVariables.RegulationMode);
            packet.WriteByte(mode);
            // RegulationMode is changed only after a successful execute, so a rejected mode leaves
            // the cached value untouched.
            int retVal = Comm.Execute(packet, true);
            if (retVal == ReturnStatus.SUCCESS)
            {
                RegulationMode = mode;
            }
            return retVal;
        }

        public virtual int SetUserPowerLimit(ushort limit)
        {
            AEBusCmdData packet = new AEBusCmdData((byte)DeviceVariables.ForwardPowerLimit);
            packet.WriteUShort(limit);
            // MaxPower follows the limit only when the device accepts it.
            int retVal = Comm.Execute(packet, true);
            if (retVal == ReturnStatus.SUCCESS)
            {
                MaxPower = limit;
            }
            return retVal;
        }

        public virtual int SetUserReflectedLimit(ushort limit)
        {
            AEBusCmdData packet = new AEBusCmdData((byte)DeviceVariables.ReflectedPowerLimit);
            packet.WriteUShort(limit);
            // ReflectedPowerLimit is cached only on success, as for the forward limit.
            int retVal = Comm.Execute(packet, true);
            if (retVal == ReturnStatus.SUCCESS)
            {
                ReflectedPowerLimit = limit;
            }
            return retVal;
        }

        public virtual int SetUserExternalFeedbackLimit(ushort limit)
        {
            AEBusCmdData packet = new AEBusCmdData((byte)DeviceVariables.ExternalFeedbackLimit);
            packet.WriteUShort(limit);
            // Only the status is returned; no cached property is changed here.
            return Comm.Execute(packet, true);
        }

        public virtual int RestoreFactoryDefaults()
        {
            AEBusCmdData packet = new AEBusCmdData((byte)DeviceVariables.StoreVariables);

            // The packet is built before the prompt. Yes and No each add a network-restore flag
            // byte, and Cancel returns SUCCESS without sending anything, so a caller sees the same
            // status for a cancel as for a completed restore.
            DialogResult dr = AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_NETWORK_SETTINGS,
                MessageButtons.YesNoCancel, MessageBoxIcon.None);
            if (dr == DialogResult.Yes)
            {
                packet.WriteByte(0x01);     // Yes, restore network settings
            }
            else if (dr == DialogResult.No)
            {
                packet.WriteByte(0x00);     // No, don't restore network settings
            }
            else
            {
                return ReturnStatus.SUCCESS;   // Cancel, don't restore network settings, abort store variables
            }

            packet.WriteByte((byte)0x00);   // 0 = restore factory defaults

            // The payload is two bytes: the network flag, then 0x00. For example, answering No
            // sends {0x00, 0x00}.
            int retVal = Comm.Execute(packet, true);
            if (retVal == ReturnStatus.SUCCESS)
            {
                // OnResetting runs only after the device has accepted the restore, and before the
                // success message is shown.
                OnResetting();
                AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_SUCCESS, MessageButtons.OK,
                        MessageBoxIcon.None);
            }
            return retVal;
        }

        public virtual int SetSetpoint(ushort setpoint)
        {
            AEBusCmdData packet = new AEBusCmdData((byte)DeviceVariables.SetPoint);
            packet.WriteUShort(setpoint);
            // The setpoint goes out as a single 16-bit value with no local caching.
            return Comm.Execute(packet, true);
        }

        public virtual int SetMaxExternalFeedbackValue(ushort value)
        {
            AEBusCmdData packet = new AEBusCmdData((byte)DeviceVariables.MaximumExternalFeedbackValue);
            packet.WriteUShort(value);
            packet.WriteByte(0); // The HALO, does not accept a feedback type when first revised, so we send 0, unused
            // MaxExternalLimit is updated only when the device accepts the command.
            int retVal = Comm.Execute(packet, true);
            if (retVal == ReturnStatus.SUCCESS)
            {
                MaxExternalLimit = value;
            }
            return retVal;
        }

        public virtual int SetControlMode(byte mode)
        {
            AEBusCmdData packet = new AEBusCmdData((byte)DeviceVariables.ControlMode);
            packet.WriteByte(mode);
            // The mode byte is sent as given, with no validation or cached copy.
            return Comm.Execute(packet, true);
        }
        #endregion

        #region Setup

        // Recipe

        // Each index b is special in terms of what it specifies.
        // 0:  NumSteps = Number of steps in recipe
        // 1:  NumIterations = Number of times the recipe is run; set to zero for continuous
        // 2:  FinalOutputState = Generator output state (on or off) after the recipe ends in iteration mode
        // Other:
        // 0: Step Type = Recipe's timed or closed loop type
        // 1: Step Duration = Duration for timed steps

        // From Test Plan
        // 2: Setpoint = Forward power setpoint
        // 3: RampMode = Output power ramping mode (default is off); 0 = Time, 1 = Rate, 2 = Disabled
        // 4: RampRate = Output power ramping rate; Time = ms, Rate = W/s
        // 5: FrequencyMode = (Disabled, On for CW apparatus only); on = fixed to setpoint, off = run normal
        // 6: Frequency = Operating frequency

        public virtual int SetRecipeNumSteps(byte recipe, int NumSteps)
        {
            // Every recipe setter sends the same layout: a recipe byte, a section byte (0 for
            // recipe-level, 1 for step-level), a step byte, an attribute byte, then a 32-bit int
            // value. Recipe-level setters always send step 0. Here attribute 0 carries the step
            // count.
            AEBusCmdData packet = new AEBusCmdData((byte)DeviceVariables.RecipeConfigAttribute);
            packet.WriteByte(recipe);
            packet.WriteByte(0);
            packet.WriteByte(0);
            packet.WriteByte(0);
            packet.WriteInt(NumSteps);
            return Comm.Execute(packet, true);
        }

        public virtual int SetRecipeNumIterations(byte recipe, int NumIterations)
        {
            // Recipe-level attribute 1 with step byte 0. For example, recipe 2 with 5 iterations
            // sends 2, 0, 0, 1 followed by the int 5.
            AEBusCmdData packet = new AEBusCmdData((byte)DeviceVariables.RecipeConfigAttribute);
            packet.WriteByte(recipe);
            packet.WriteByte(0);
            packet.WriteByte(0);
            packet.WriteByte(1);
            packet.WriteInt(NumIterations);
            return Comm.Execute(packet, true);
        }

        public virtual int SetRecipeFinalOutputState(byte recipe, int outputState)
        {
            // Recipe-level attribute 2 carries the final output state as a 32-bit int.
            AEBusCmdData packet = new AEBusCmdData((byte)DeviceVariables.RecipeConfigAttribute);
            packet.WriteByte(recipe);
            packet.WriteByte(0);
            packet.WriteByte(0);
            packet.WriteByte(2);
            packet.WriteInt(outputState);
            return Comm.Execute(packet, true);
        }

        public virtual int SetRecipeStepType(byte recipe, byte step, int stepType)
        {
            AEBusCmdData packet = new AEBusCmdData((byte)DeviceVariables.RecipeConfigAttribute);
            // Step-level attributes use section byte 1 and the caller's step index. Attribute 0
            // here is the step type.
            packet.WriteByte(recipe);
            packet.WriteByte(1);
            packet.WriteByte(step);
            packet.WriteByte(0);
            packet.WriteInt(stepType);
            return Comm.Execute(packet, true);
        }

        public virtual int SetRecipeStepDuration(byte recipe, byte step, int duration)
        {
            // Step-level attribute 1. For example, recipe 1, step 3, duration 1000 sends 1, 1, 3,
            // 1 followed by the int 1000.
            AEBusCmdData packet = new AEBusCmdData((byte)DeviceVariables.RecipeConfigAttribute);
            packet.WriteByte(recipe);
            packet.WriteByte(1);
            packet.WriteByte(step);
            packet.WriteByte(1);
            packet.WriteInt(duration);
            return Comm.Execute(packet, true);
        }

        public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int setpoint)
        {
            // Step-level attribute 2 carries the setpoint as a full 32-bit int, even though
            // SetSetpoint uses 16 bits.
            AEBusCmdData packet = new AEBusCmdData((byte)DeviceVariables.RecipeConfigAttribute);
            packet.WriteByte(recipe);
            packet.WriteByte(1);
            packet.WriteByte(step);
            packet.WriteByte(2);
            packet.WriteInt(setpoint);
            return Comm.Execute(packet, true);
        }

        public virtual int SetRecipeStepRampMode(byte recipe, byte step, int rampMode)
        {
            // Step-level attribute 3 is the ramp mode.
            AEBusCmdData packet = new AEBusCmdData((byte)DeviceVariables.RecipeConfigAttribute);
            packet.WriteByte(recipe);
            packet.WriteByte(1);
            packet.WriteByte(step);
            packet.WriteByte(3);
            packet.WriteInt(rampMode);
            return Comm.Execute(packet, true);
        }

        public virtual int SetRecipeStepRampRate(byte recipe, byte step, int rampRate)
        {
            // Step-level attribute 4. For example, SetRecipeStepRampRate(2, 3, 500) sends 2, 1, 3,
            // 4 followed by the int 500.
            AEBusCmdData packet = new AEBusCmdData((byte)DeviceVariables.RecipeConfigAttribute);
            packet.WriteByte(recipe);
            packet.WriteByte(1);
            packet.WriteByte(step);
            packet.WriteByte(4);
            packet.WriteInt(rampRate);
            return Comm.Execute(packet, true);
        }

        public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int freqMode)
        {
            // Step-level attribute 5 is the frequency mode.
            AEBusCmdData packet = new AEBusCmdData((byte)DeviceVariables.RecipeConfigAttribute);
            packet.WriteByte(recipe);
            packet.WriteByte(1);
            packet.WriteByte(step);
            packet.WriteByte(5);
            packet.WriteInt(freqMode);
            return Comm.Execute(packet, true);
        }

        public virtual int SetRecipeStepFrequency(byte recipe, byte step, int frequency)
        {
            // Step-level attribute 6 carries the frequency as a 32-bit int.
            AEBusCmdData packet = new AEBusCmdData((byte)DeviceVariables.RecipeConfigAttribute);
            packet.WriteByte(recipe);
            packet.WriteByte(1);
            packet.WriteByte(step);
            packet.WriteByte(6);
            packet.WriteInt(frequency);
            return Comm.Execute(packet, true);
        }

        // Pulsing

        public virtual int SetPulseMasterSlaveMode(ushort mode)
        {
            // Pulsing setters start with a 16-bit attribute id. A 16-bit value is followed by a
            // zero word, while a 32-bit value (ids 0x4, 0x9 and 0xB) is written alone, so both
            // forms carry the same width after the id.
            AEBusCmdData packet = new AEBusCmdData((byte)DeviceVariables.PulsingConfigAttribute);
            packet.WriteShort(0x1);
            packet.WriteUShort(mode);
            packet.WriteShort(0);
            int retVal = Comm.Execute(packet, true);
            if (retVal == ReturnStatus.SUCCESS)
            {
                // PulseMasterSlaveMode is cached only when the device accepts the mode.
                PulseMasterSlaveMode = mode;
            }
            return retVal;
        }

        public virtual int SetPulseSyncOutput(ushort onOff)
        {
            // Attribute 0x2 uses the 16-bit value form, padded with a trailing zero word.
            AEBusCmdData packet = new AEBusCmdData((byte)DeviceVariables.PulsingConfigAttribute);
            packet.WriteShort(0x2);
            packet.WriteUShort(onOff);
            packet.WriteShort(0);
            return Comm.Execute(packet, true);
        }

        public virtual int SetPulseSyncInputDelay(uint delay)
        {
            // Attribute 0x4 takes a 32-bit delay with no padding word.
            AEBusCmdData packet = new AEBusCmdData((byte)DeviceVariables.PulsingConfigAttribute);
            packet.WriteShort(0x4);
            packet.WriteUInt(delay);
            return Comm.Execute(packet, true);
        }

        public virtual int SetPulseMemoryMode(ushort mode)
        {
            AEBusCmdData packet = new AEBusCmdData((byte)DeviceVariables.PulsingConfigAttribute);
            // Attribute 0x5 uses the 16-bit value form.
            packet.WriteShort(0x5);
            packet.WriteUShort(mode);
            packet.WriteShort(0);
            return Comm.Execute(packet, true);
        }

        public virtual int SetPulseExplicitEnableMode(ushort mode)
        {
            AEBusCmdData packet = new AEBusCmdData((byte)DeviceVariables.PulsingConfigAttribute);
            // The id is written with WriteUShort here and WriteShort elsewhere. Both carry the
            // same 16-bit id for these small values.
            packet.WriteUShort(0x6);
            packet.WriteUShort(mode);
            packet.WriteShort(0);
            return Comm.Execute(packet, true);
        }

        public virtual int SetPulseEnabled(bool enabled)
        {
            AEBusCmdData packet = new AEBusCmdData((byte)DeviceVariables.PulsingConfigAttribute);
            packet.WriteUShort(0x7);
            // Convert.ToUInt16 maps true to 1 and false to 0.
            packet.WriteUShort(Convert.ToUInt16(enabled));
            packet.WriteShort(0);
            return Comm.Execute(packet, true);
        }

        public virtual int SetPulseArcManagementMode(ushort mode)
        {
            AEBusCmdData packet = new AEBusCmdData((byte)DeviceVariables.PulsingConfigAttribute);
            packet.WriteShort(0x8);
            packet.WriteUShort(mode);
            packet.WriteShort(0);
            // PulseArcMode is cached only after a successful execute.
            int retVal = Comm.Execute(packet, true);
            if (retVal == ReturnStatus.SUCCESS)
            {
                PulseArcMode = mode;
            }
            return retVal;
        }

        // Note: Write the time in units of 0.1 us
        public virtual int SetSlaveMaxOnTime(uint time)
        {
            AEBusCmdData packet = new AEBusCmdData((byte)DeviceVariables.PulsingConfigAttribute);
            packet.WriteShort(0x9);
            // Attribute 0x9 is a 32-bit time in the units noted above. For example, 50 us is
            // written as 500.
            packet.WriteUInt(time);
            return Comm.Execute(packet, true);
        }

        public virtual int SetPulseSyncOutputMode(ushort mode)
        {
            AEBusCmdData packet = new AEBusCmdData((byte)DeviceVariables.PulsingConfigAttribute);
            // Attribute 0xA uses the 16-bit value form with a zero padding word.
            packet.WriteUShort(0xA);
            packet.WriteUShort(mode);
            packet.WriteUShort(0);
            return Comm.Execute(packet, true);
        }

        public virtual int SetPulseSlaveDutyCycle(uint cycle)
        {
            AEBusCmdData packet = new AEBusCmdData((byte)DeviceVariables.PulsingConfigAttribute);
            // Attribute 0xB takes a 32-bit duty cycle with no padding.
            packet.WriteUShort(0xB);
            packet.WriteUInt(cycle);
            return Comm.Execute(packet, true);
        }

        public virtual int SetPulseSyncInputFaultTimeout(ushort timeout)
        {
            AEBusCmdData packet = new AEBusCmdData((byte)DeviceVariables.PulsingConfigAttribute);
            // Attribute 0x12 uses the 16-bit value form.
            packet.WriteUShort(0x12);
            packet.WriteUShort(timeout);
            packet.WriteUShort(0);
            return Comm.Execute(packet, true);
        }

        // Set Recipes Active Recipe

        public virtual int SetActiveRecipe(ushort ActiveRecipe)
        {
            AEBusCmdData packet = new AEBusCmdData((byte)DeviceVariables.SelectActiveRecipe);
            // The recipe number goes out as a single 16-bit value.
            packet.WriteUShort(ActiveRecipe);
            return Comm.Execute(packet, true);
        }

        public virtual int SetRampParameters(ushort mode, ushort up, ushort down)
        {
            // The payload is three 16-bit words in the order mode, up, down, with no leading
            // attribute id.
            AEBusCmdData packet = new AEBusCmdData((byte)DeviceVariables.RampConfigAttribute);
            packet.WriteUShort(mode);
            packet.WriteUShort(up);
            packet.WriteUShort(down);
            return Comm.Execute(packet, true);
        }

        public virtual int SetRampMemoryMode(ushort mode)
        {
            AEBusCmdData packet = new AEBusCmdData((byte)DeviceVariables.RampConfigAttribute);
            // This uses the same command code as SetRampParameters but starts with 0x2, then the
            // mode, then two zero words.
            packet.WriteUShort(0x2);
            packet.WriteUShort(mode);
            packet.WriteUShort(0);
            packet.WriteUShort(0);
            return Comm.Execute(packet, true);
        }

        // CEX ********************************************

        public virtual int SetCexPhaseOffset(ushort PhaseOffset)
        {
            AEBusCmdData packet = new AEBusCmdData((byte)DeviceVariables.CEXParameter);
            // Index byte 0 selects the phase offset, followed by its 16-bit value.
            packet.WriteByte(0);
            packet.WriteUShort(PhaseOffset);
            return Comm.Execute(packet, true);
        }

        public virtual int SetArcSuppressionTime(ushort time)
        {
            // Arc management setters send one index byte followed by a 16-bit value. The index
            // selects the parameter: 0 suppression time, 1 initial delay, 2 setpoint delay, 3
            // attempts, 4 reflected power detection mode, 5 external input mode, 6 RF power latch
            // state. None of them caches the value.
            AEBusCmdData packet = new AEBusCmdData((byte)DeviceVariables.ArcManagementParameters);
            packet.WriteByte(0);
            packet.WriteUShort(time);
            return Comm.Execute(packet, true);
        }

        public virtual int SetArcInitialDelayTime(ushort time)
        {
            AEBusCmdData packet = new AEBusCmdData((byte)DeviceVariables.ArcManagementParameters);
            packet.WriteByte(1);
            packet.WriteUShort(time);
            return Comm.Execute(packet, true);
        }

        public virtual int SetArcSetpointDelayTime(ushort time)
        {
            AEBusCmdData packet = new AEBusCmdData((byte)DeviceVariables.ArcManagementParameters);
            packet.WriteByte(2);
            packet.WriteUShort(time);
            return Comm.Execute(packet, true);
        }

        public virtual int SetArcNumberOfAttempts(ushort attempts)
        {
            AEBusCmdData packet = new AEBusCmdData((byte)DeviceVariables.ArcManagementParameters);
            // Index 3 selects the number of attempts. For example, 4 attempts sends 3 followed by
            // the 16-bit value 4.
            packet.WriteByte(3);
            packet.WriteUShort(attempts);
            return Comm.Execute(packet, true);
        }

        public virtual int SetArcReflectedPowerDetectionMode(ushort mode)
        {
            AEBusCmdData packet = new AEBusCmdData((byte)DeviceVariables.ArcManagementParameters);
            packet.WriteByte(4);
            packet.WriteUShort(mode);
            return Comm.Execute(packet, true);
        }

        public virtual int SetArcExternalInputMode(ushort mode)
        {
            AEBusCmdData packet = new AEBusCmdData((byte)DeviceVariables.ArcManagementParameters);
            packet.WriteByte(5);
            packet.WriteUShort(mode);
            return Comm.Execute(packet, true);
        }

        public virtual int SetArcRFPowerLatchState(ushort state)
        {
            AEBusCmdData packet = new AEBusCmdData((byte)DeviceVariables.ArcManagementParameters);
            // Index 6 is the last parameter handled in this block. The state is sent as a 16-bit
            // value.
            packet.WriteByte(6);
            packet.WriteUShort(state);
            return Comm.Execute(packet, true);
        }
        #endregion

    }
}
