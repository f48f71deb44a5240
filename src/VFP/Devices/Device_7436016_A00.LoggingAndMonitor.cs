/*
 * Supplies this device's logging, monitor and Smith chart data. Raw logging bytes come either from
 * the timed snapshot or from a readback command sent through Comm. The LoggingParseVarData methods
 * then turn slices of those bytes into display strings, scaling power by the HALO feature,
 * impedance by 100 and temperature by 10. SetupMonitorVariables and SetupSmithChartPlots rebuild
 * their lists, choosing two-state entries when Features.DualPulsing is set, and bind each entry to
 * a getter below. Those getters read the shared Snapshot collection by key and return 0 on success
 * or -1 when an entry is missing or unreadable, so the snapshot must be filled before they yield
 * data.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using VFP.Lib;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.DataLogging;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.EEPROM;
using VFP.Forms.SmithChart;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Input;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Main.Info;
using VFP.Forms.ResetStatistics;
using VFP.Forms.AutoRun;
using VFP.Forms.Main;
using VFP.Forms.EasyButton;

namespace VFP.Devices
{
    /// <summary>
    /// The Device class provides functionality to interface with a particular VFP compatible product.
    /// </summary>
    internal partial class Device_7436016_A00 : AEDevice, IPowerOnOff, IControlMode, IRegulationModeMultiLevelPulsing, IRegulationMode,
        ISetpointDualLevelPulsing, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo,
        IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic, ITuningParametersDualLevelDecoupledMinMaxPulsing, IGammaThresholdModeMultiLevelPulsing, IGammaThresholdMultiLevelPulsing,
        IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, ISweepAutoFrequency, IFrequencySkip,
        IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IFrequencyTuningMaxTimeMLP, IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning, IFastIgnition, ITuningDelayEvent, IModelBasedMultiLevelPulsingSecondState, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
        IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing,
        IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays, ISweepParametersMultiLevelPulsing, IPulsingCapabilities, IPulseWarningFaultStatus, IMeasuredPulsingParametersOutputDelaysFormat2,
        IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPowerEdgeRampingDualPulsingOffState, IFrequencyEdgeRampingDualPulsing,
        IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode,
        IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus,
        ISerialPort, INetwork, IDeviceConfig,
        IEditRecipeDualPulsingFinalOutputFreqDutyDefault, IEditRecipeDualPulsingFinalOutputFreqDuty, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, IRecipeOperation,
        IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, ICexControl, IRealTimeClock, IReflectedPowerTimer, IAutoStabilityExtended, IAutoStability, IDualPulsingParamConsolidated, IWatchdog, IIMDControl,
        IPINReadOnly, IPINEdit, ITemporaryPINEdit, IExtendedTemporaryPINEdit, IExtendedPINEdit, IExtendedPINReadOnly,
        IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2,
        ILEDPanel, IACLine3Phase, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration,
        IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
        ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider,
        IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl,
        IMeasurementData, IMeasurementCorrectionFactors,
        IMaskedFaultsNVSetState, IMaskedFaultsNV,
        IRegisterEditor32BitDLP, IZynqRegisterSection,
        IControlLoopGainZenteno,
        IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter, IThermistorDCRFColdplateHeatedAmbientCombiner,
        IAirFlowCFM, IThermistorDeltaTemperature, IThermistorResistanceCorrection,
        IUserCardBase, IOutputLatchData, IInputLatchData,
        IUserCardSetpointInputUnsignedGain, IUserCardDCBiasInputUnsignedGain,
        IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
        IEEPROMDigitalSignature, IEEPROM, ILogging, ISmithChart,
        IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IMonitor, IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, ICustomerInternalDataLogging,
        ISweepLogWithPSync, ISweepLog, ITuningLogDualPulsing, ITuningLog,
        IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ, IResetStatistics, IAutoRun, IConfigFile,
        IEasyButtonConfigFile, IEasyButton
    {
        /// <summary>
        /// Gets the logging variable data, either from the full timed snapshot
        /// or from a readback command sent to the device.
        /// </summary>
        protected virtual byte[] LoggingGetVarData_Snapshot()
        {
            // When the timed snapshot is in use, no command is sent and the stored full snapshot
            // entry is handed back as is; callers then parse it using their own start indexes.
            if (UseTimedSnapshotForLogging)
            {
                return this.Snapshot[SnapshotVars.Full];
            }

            AEBusCmdData cmd;
            // The readback command depends on the application mode. The ALTEVEL mode sends a bare
            // command, and the other mode adds a one-byte argument.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                cmd = new AEBusCmdData((byte)222);
            }
            else
            {
                // Outside AE mode the command byte is 219, followed by a single argument byte
                // computed as 6 + 1, that is 7.
                cmd = new AEBusCmdData((byte)219);
                cmd.WriteByte((byte)(6 + 1));
            }
            // Execute is called with true as its second argument here and in
            // LoggingGetVarData_CmdStandard, and any nonzero return is treated as failure.
            if (Comm.Execute(cmd, true) != 0)
            {
                // On failure the caller gets a one-byte array holding 0xFF instead of null or an
                // exception, so a parser reading two or more bytes from it will throw from
                // BitConverter.
                return new byte[] { 0xff };
            }
            else
            {
                // Only the first ReceivedDataLength bytes of ReceivedData are copied, so the
                // returned length equals the reply length, and a zero-length reply gives an empty
                // array.
                byte[] ret = new byte[cmd.ReceivedDataLength];
                Array.Copy(cmd.ReceivedData, ret, ret.Length);
                return ret;
            }
        }

        /// <summary>
        /// Gets the logging variable data by sending the given command with its parameters.
        /// </summary>
        protected virtual byte[] LoggingGetVarData_CmdStandard(byte cmd, params byte[] param)
        {
                // Builds the command from the given byte and appends the param bytes in the order
                // given.
                AEBusCmdData aeBusCmd = new AEBusCmdData(cmd);
                aeBusCmd.WriteByteArray(param);
                // Failure handling and trimming match LoggingGetVarData_Snapshot: a nonzero result
                // from Execute yields the one-byte 0xFF array.
                if (Comm.Execute(aeBusCmd, true) != 0)
                {
                    return new byte[] { 0xff }; // FAULT
                }
                else
                {
                    byte[] returnData = new byte[aeBusCmd.ReceivedDataLength];
                    Array.Copy(aeBusCmd.ReceivedData, returnData, returnData.Length);
                    return returnData;
                }
        }

        /// <summary>
        /// Parses the logging variable data with simple conversions based on the type.
        /// </summary>
        protected virtual string LoggingParseVarData_Standard(byte[] data, int startIndex, Type type)
        {
            string str;
            // Dispatch is on type.Name, the short CLR name, so typeof(ushort) matches "UInt16".
            // Every value is read with BitConverter at startIndex in host byte order.
            switch (type.Name)
            {
                case "Byte":
                    // Byte reads a single element; the other cases need 2 or 4 bytes from
                    // startIndex, and BitConverter throws if the array is too short for that.
                    str = data[startIndex].ToString();
                    break;
                case "UInt16":
                    str = BitConverter.ToUInt16(data, startIndex).ToString();
                    break;
                case "UInt32":
                    str = BitConverter.ToUInt32(data, startIndex).ToString();
                    break;
                case "Int16":
                    str = BitConverter.ToInt16(data, startIndex).ToString();
                    break;
                case "Int32":
                    str = BitConverter.ToInt32(data, startIndex).ToString();
                    break;
                case "Single":
                    // Single is formatted with the current culture, so the decimal separator
                    // follows the system settings.
                    str = BitConverter.ToSingle(data, startIndex).ToString();
                    break;
                default:
                    // Any other type, such as SByte, UInt64 or Double, throws here instead of
                    // returning a string.
                    throw new Exception("Invalid Type");
            }
            return str;
        }

        /// <summary>
        /// Parses a power value from the snapshot.
        /// Data is dependant on if the device is a Halo generator or not.
        /// </summary>
        protected virtual string LoggingParseVarData_PowerSnapshot(byte[] data, int startIndex)
        {
            // The raw power is an unsigned 16-bit value from 0 to 65535; converting it to decimal
            // keeps the following division exact.
            decimal p = (decimal)BitConverter.ToUInt16(data, startIndex);
            if (Features.HALO) // Halo uses data 10x, while Magna uses 1x.
            {
                // For example, a raw 1234 becomes "123.4" here, while without HALO it stays
                // "1234".
                return (p / 10).ToString();
            }
            return p.ToString();
        }

        /// <summary>
        /// Parses an impedance value from the snapshot, dividing by 100 to correct the impedance.
        /// </summary>
        protected virtual string LoggingParseVarData_ImpedanceSnapshot(byte[] data, int startIndex)
        {
            // Impedance is signed and stored in hundredths, so raw 5012 gives "50.12" and raw
            // -1250 gives "-12.5".
            decimal p = (decimal)BitConverter.ToInt32(data, startIndex);
            return (p / 100).ToString();
        }

        /// <summary>
        /// Parses the list of fault and warning codes.
        /// </summary>
        protected virtual string LoggingParseVarData_CodeList(byte[] data)
        {
            List<ushort> codes = new List<ushort>();
            // Codes are read as consecutive 16-bit pairs starting at index 0. Stopping before
            // Length - 1 skips a trailing odd byte, so {0x01,0x00,0x02,0x00,0x05} yields codes 1
            // and 2 on a little-endian host.
            for (int i = 0; i < data.Length - 1; i += 2)
            {
                codes.Add(BitConverter.ToUInt16(data, i));
            }
            // An empty or one-byte array produces no codes and returns "None", and that includes
            // the one-byte 0xFF failure reply from the getters above.
            if (codes.Count > 0)
            {
                return string.Join(" ", codes);
            }
            return "None";
        }

        /// <summary>
        /// Parses a temperature value given in tenths of a degree.
        /// </summary>
        protected virtual string LoggingParseVarData_Temperatures(byte[] data, int startIndex)
        {
            // The raw value is a signed 16-bit count of tenths, so 253 gives "25.3" and -25 gives
            // "-2.5"; the decimal division keeps the fraction.
            decimal adcReading = BitConverter.ToInt16(data, startIndex);
            return string.Format("{0}", adcReading / 10);
        }

        /// <summary>
        /// Parses a power statistics value, dependant on if its the halo or magna device.
        /// </summary>
        protected virtual string LoggingParseVarData_PowerStatistics(byte[] data, int startIndex)
        {
            // Statistics power is read as an unsigned 32-bit value, unlike the 16-bit snapshot
            // power, so raw values above 65535 parse. The HALO scaling is the same divide-by-10,
            // so raw 100005 gives "10000.5".
            decimal p = BitConverter.ToUInt32(data, startIndex);
            if (Features.HALO) // Halo uses data 10x, while Magna uses 1x.
            {
                return (p / 10).ToString();
            }
            return p.ToString();
        }


        /// <summary>
        /// Override the GetOutputIsOn function to read the output state from the process status.
        /// </summary>
        public override int GetOutputIsOn(ref bool on)
        {
            int rval;
            byte[] status;
            // GetProcessStatus must return 0 before status is read. On any other result, on is
            // left unchanged and that result is passed back to the caller.
            if ((rval = this.GetProcessStatus(out status)) == 0)
            {
                // Output state is bit 5 of the first status byte, so 0x20 and 0x3F give true while
                // 0x1F gives false.
                on = (((status[0] >> 5) & 0x1) == 1);
            }
            return rval;
        }

        /// <summary>
        /// Setup the plots for the smithchart. These are the overall plot colors and the functions that will be used to pull the data.
        /// </summary>
        public virtual void SetupSmithChartPlots()
        {
            // Clearing first lets repeated calls rebuild the list instead of appending duplicate
            // plots.
            this.SmithChartPlots.Clear();

            // With DualPulsing two plots are added, State 1 in red and State 0 in blue, and both
            // get the same trailing 50 and 0 arguments.
            if (Features.DualPulsing)
            {
                this.SmithChartPlots.Add(new SmithChartPlot("State 1", Color.Red, this.GetSmithChartValuesState1, 50, 0));
                this.SmithChartPlots.Add(new SmithChartPlot("State 0", Color.Blue, this.GetSmithChartValuesState0, 50, 0));
            }
            else
            {
                // Without DualPulsing a single unnamed plot reads the State 1 impedance keys,
                // which are also the keys the single-state monitor entries use.
                this.SmithChartPlots.Add(new SmithChartPlot("", Color.Red, this.GetSmithChartValuesState1, 50, 0));
            }
        }

        /// <summary>
        /// For specific version of the device you can override this if there are specific features for its available procedure.
        /// </summary>
        public virtual int GetSmithChartValuesState1(ref float real, ref float imaginary)
        {
            try
            {
                // Both parts are signed 32-bit hundredths of an ohm, so raw 5012 and -1250 give
                // 50.12 and -12.5. The cast to float happens before the division, which keeps the
                // fraction.
                real = (float)BitConverter.ToInt32(this.Snapshot[SnapshotVars.RealImpedance], 0) / 100;
                imaginary = (float)BitConverter.ToInt32(this.Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100;
                return 0;
            }
            catch
            {
                // Any exception while reading, such as an entry shorter than 4 bytes, returns -1.
                // In that case real may already have been updated if only the imaginary read
                // failed.
                return -1;
            }
        }

        /// <summary>
        /// For specific version of the device you can override this if there are specific features for its available procedure.
        /// </summary>
        public virtual int GetSmithChartValuesState0(ref float real, ref float imaginary)
        {
            try
            {
                // Same conversion as GetSmithChartValuesState1, but read from the State0 keys.
                real = (float)BitConverter.ToInt32(this.Snapshot[SnapshotVars.State0RealImpedance], 0) / 100;
                imaginary = (float)BitConverter.ToInt32(this.Snapshot[SnapshotVars.State0ReactiveImpedance], 0) / 100;
                return 0;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Setup the functions that will pull data for the monitor variables in this procedure.
        /// </summary>
        protected virtual void SetupMonitorVariables()
        {
            // f is the midpoint of MinFrequency and MaxFrequency divided by 1000 with integer
            // truncation; for 12,000,000 and 14,000,000 it is 13000. It is passed to the frequency
            // entries in the place where the power and impedance entries pass 0.
            uint f = (((MaxFrequency - MinFrequency) / 2) + MinFrequency) / 1000;

            // Cleared before adding so that repeated calls rebuild the list instead of appending
            // to it.
            this.MonitorVariables.Clear();

            if (Features.DualPulsing)
            {
                // In dual mode the State 1 forward, delivered, setpoint and frequency entries are
                // passed true and every State 0 entry is passed false. The single-state list below
                // passes true to the same four kinds of entry.
                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Pwr State 1", "Watts", true, 0, 1000, this.MonitorGetForwardPower, Color.Red, 1));
                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Pwr State 1", "Watts", false, 0, 1000, this.MonitorGetReflectedPower, Color.Orange, 1));
                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Pwr State 1", "Watts", true, 0, 1000, this.MonitorGetDeliveredPower, Color.Green, 1));
                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint State 1", "Watts", true, 0, 1000, this.MonitorGetSetpoint, Color.Blue, 1));

                // State 0 entries use darker shades of the State 1 colors and are bound to their
                // own State0 getters.
                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Pwr State 0", "Watts", false, 0, 1000, this.MonitorGetForwardPowerState0, Color.DarkRed, 1));
                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Pwr State 0", "Watts", false, 0, 1000, this.MonitorGetReflectedPowerState0, Color.DarkOrange, 1));
                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Pwr State 0", "Watts", false, 0, 1000, this.MonitorGetDeliveredPowerState0, Color.DarkGreen, 1));
                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint State 0", "Watts", false, 0, 1000, this.MonitorGetSetpointState0, Color.DarkBlue, 1));

                // Frequency and impedance go on the right axis. Impedance entries pass 100d /
                // 10000d, that is 0.01, as the last argument, where the power and frequency
                // entries pass 1.
                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency State 1", "Khz", true, f, 150, this.MonitorGetFrequency, Color.Orchid, 1));
                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Imp State 1", "Ohms", false, 0, 20, this.MonitorGetRealImpedance, Color.Pink, 100d / 10000d));
                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Imp State 1", "Ohms", false, 0, 20, this.MonitorGetReactiveImpedance, Color.SaddleBrown, 100d / 10000d));

                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency State 0", "Khz", false, f, 150, this.MonitorGetFrequencyState0, Color.DarkOrchid, 1));
                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Imp State 0", "Ohms", false, 0, 20, this.MonitorGetRealImpedanceState0, Color.Magenta, 100d / 10000d));
                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Imp State 0", "Ohms", false, 0, 20, this.MonitorGetReactiveImpedanceState0, Color.Brown, 100d / 10000d));
            }
            else
            {
                // Single-state entries reuse the State 1 getters, so both modes read the same
                // snapshot keys for these values.
                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Power", "Watts", true, 0, 1000, this.MonitorGetForwardPower, Color.Red, 1));
                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Power", "Watts", false, 0, 1000, this.MonitorGetReflectedPower, Color.Orange, 1));
                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Power", "Watts", true, 0, 1000, this.MonitorGetDeliveredPower, Color.Green, 1));
                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint", "Watts", true, 0, 1000, this.MonitorGetSetpoint, Color.Blue, 1));

                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency", "Khz", true, f, 150, this.MonitorGetFrequency, Color.Orchid, 1));
                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Impedance", "Ohms", false, 0, 20, this.MonitorGetRealImpedance, Color.Pink, 100d / 10000d));
                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Impedance", "Ohms", false, 0, 20, this.MonitorGetReactiveImpedance, Color.SaddleBrown, 100d / 10000d));
            }

        }

        // Each monitor getter returns -1 and leaves value unchanged when its snapshot key is
        // absent; when the key is present it reads from offset 0 of the stored bytes.
        public virtual int MonitorGetForwardPower(ref float value)
        {
            if (this.Snapshot.ContainsKey(SnapshotVars.ForwardPower))
            {
                // Power is an unsigned 16-bit raw value; on HALO a raw 1234 becomes 123.4 through
                // float division, otherwise it stays 1234.
                value = BitConverter.ToUInt16(this.Snapshot[SnapshotVars.ForwardPower], 0);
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
            if (this.Snapshot.ContainsKey(SnapshotVars.ReflectedPower))
            {
                // Same conversion as forward power, read from the ReflectedPower key.
                value = BitConverter.ToUInt16(this.Snapshot[SnapshotVars.ReflectedPower], 0);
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
            if (this.Snapshot.ContainsKey(SnapshotVars.DeliveredPower))
            {
                // Same unsigned 16-bit read and HALO divide-by-10, read from the DeliveredPower
                // key.
                value = BitConverter.ToUInt16(this.Snapshot[SnapshotVars.DeliveredPower], 0);
                if (Features.HALO)
                {
                    value = value / 10;
                }
                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetSetpoint(ref float value)
        {
            if (this.Snapshot.ContainsKey(SnapshotVars.Setpoint))
            {
                // The setpoint gets the same power scaling, so on HALO a raw 5000 is reported as
                // 500.
                value = BitConverter.ToUInt16(this.Snapshot[SnapshotVars.Setpoint], 0);
                if (Features.HALO)
                {
                    value = value / 10;
                }
                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetFrequency(ref float value)
        {
            if (this.Snapshot.ContainsKey(SnapshotVars.Frequency))
            {
                // Frequency is an unsigned 32-bit raw value reported unscaled, with no HALO
                // branch.
                value = BitConverter.ToUInt32(this.Snapshot[SnapshotVars.Frequency], 0);
                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetRealImpedance(ref float value)
        {
            if (this.Snapshot.ContainsKey(SnapshotVars.RealImpedance))
            {
                // State 1 impedance is read here as a signed 32-bit value in hundredths of an ohm,
                // so raw 5012 gives 50.12.
                value = ((float)BitConverter.ToInt32(this.Snapshot[SnapshotVars.RealImpedance], 0) / 100);
                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetReactiveImpedance(ref float value)
        {
            if (this.Snapshot.ContainsKey(SnapshotVars.ReactiveImpedance))
            {
                // Reactive impedance uses the same signed hundredths scaling as real impedance, so
                // raw -1250 gives -12.5.
                value = ((float)BitConverter.ToInt32(this.Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100);
                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetForwardPowerState0(ref float value)
        {
            if (this.Snapshot.ContainsKey(SnapshotVars.State0ForwardPower))
            {
                // The State 0 power getters mirror the State 1 ones, reading the State0-prefixed
                // keys with the same 16-bit read and HALO scaling.
                value = BitConverter.ToUInt16(this.Snapshot[SnapshotVars.State0ForwardPower], 0);
                if (Features.HALO)
                {
                    value = value / 10;
                }
                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetReflectedPowerState0(ref float value)
        {
            if (this.Snapshot.ContainsKey(SnapshotVars.State0ReflectedPower))
            {
                // State 0 reflected power is scaled like State 1, so on HALO a raw 35 gives 3.5.
                value = BitConverter.ToUInt16(this.Snapshot[SnapshotVars.State0ReflectedPower], 0);
                if (Features.HALO)
                {
                    value = value / 10;
                }
                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetDeliveredPowerState0(ref float value)
        {
            if (this.Snapshot.ContainsKey(SnapshotVars.State0DeliveredPower))
            {
                value = BitConverter.ToUInt16(this.Snapshot[SnapshotVars.State0DeliveredPower], 0);
                if (Features.HALO)
                {
                    value = value / 10;
                }
                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetSetpointState0(ref float value)
        {
            if (this.Snapshot.ContainsKey(SnapshotVars.State0Setpoint))
            {
                // State 0 setpoint uses the same scaling as the State 1 setpoint.
                value = BitConverter.ToUInt16(this.Snapshot[SnapshotVars.State0Setpoint], 0);
                if (Features.HALO)
                {
                    value = value / 10;
                }
                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetFrequencyState0(ref float value)
        {
            if (this.Snapshot.ContainsKey(SnapshotVars.State0Frequency))
            {
                // State 0 frequency is an unscaled unsigned 32-bit value, the same as the State 1
                // frequency.
                value = BitConverter.ToUInt32(this.Snapshot[SnapshotVars.State0Frequency], 0);
                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetRealImpedanceState0(ref float value)
        {
            if (this.Snapshot.ContainsKey(SnapshotVars.State0RealImpedance))
            {
                // State 0 real impedance is signed hundredths of an ohm, so raw 4875 gives 48.75.
                value = ((float)BitConverter.ToInt32(this.Snapshot[SnapshotVars.State0RealImpedance], 0) / 100);
                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetReactiveImpedanceState0(ref float value)
        {
            if (this.Snapshot.ContainsKey(SnapshotVars.State0ReactiveImpedance))
            {
                // State 0 reactive impedance is scaled the same way, so negative raw values stay
                // negative after the division.
                value = ((float)BitConverter.ToInt32(this.Snapshot[SnapshotVars.State0ReactiveImpedance], 0) / 100);
                return 0;
            }
            return -1;
        }
    }
}
