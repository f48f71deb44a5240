/*
 * Gathers device data for logging and live display, and turns it into text or floats. The logging
 * fetches return either the stored Full snapshot or a fresh bus reply, with the one-byte array
 * {0xFF} on failure. The LoggingParseVarData methods slice those bytes at given offsets with
 * BitConverter and fixed scales of tenths or hundredths. The Smith chart and monitor setup methods
 * register callbacks that later read single entries from the shared Snapshot collection keyed by
 * SnapshotVars, and each callback returns -1 until Snapshot holds its entry. The HALO feature
 * divides power values by 10, and the DualPulsing feature adds State 0 series beside State 1.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Xml.Serialization;
using VFP.Forms.Main.Info;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Statistics;
using VFP.Forms.Logging;
using VFP.Forms.Configuration.ConfigFile;
using System.Windows.Forms;
using VFP.Lib;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Technical.PIN;
using VFP.Forms.EEPROM;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using System.Threading;
using VFP.Forms.EasyButton;
using VFP.Forms.Configuration.CEX;

namespace VFP.Devices
{
    partial class Device_7434718_A00 : AEDevice,
        Forms.Main.Input.IPowerOnOff,
        Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
        Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        Forms.Main.Input.IRegulationMode,
        Forms.Main.Input.IControlMode,
        Forms.Main.Input.ISetpoint,
        Forms.Main.Input.ISetpointDualLevelPulsing,
        Forms.Main.Readout.IExternalReadbackBias,
        Forms.Main.Info.IUnitInfo,
        Forms.Main.Info.IGeneratorReadings,
        Forms.Main.Info.IFenneRo,
        Forms.Main.Info.IProcessStatus,
        Forms.Main.Info.IFaultsWarnings,
        Forms.Main.IBasicViewDualPulsing,
        Forms.Main.IBasicViewStandard,
        Forms.Configuration.SerialPort.ISerialPort,
        Forms.Configuration.Network.INetwork,
        Forms.Configuration.Watchdog.IWatchdog,
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode,
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        Forms.Configuration.Limits.IPowerLimits,
        Forms.Configuration.Recipe.IRecipe,
        Forms.Configuration.IEditRecipeDualPulsing,
        Forms.Configuration.IEditRecipe,
        Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
        Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        Forms.Configuration.RTC.IRealTimeClock,
        Forms.Configuration.PIN.IPINReadOnly,
        Forms.Configuration.ArcManagement.IArcConfiguration,
        Forms.Configuration.ArcManagement.IArcStatus,
        Forms.Configuration.CEX.ICexControl,
        Forms.Configuration.IMD.IIMDControl,
        Forms.Configuration.Pulsing.IPulsingMode,
        Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend,
        Forms.Configuration.Pulsing.IPulsingParameters,
        Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        Forms.Configuration.Pulsing.ISlaveDualPulsing,
        Forms.Configuration.Pulsing.IPulsingOutput,
        Forms.Configuration.Pulsing.IPulsingRamp,
        Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        Forms.Configuration.Pulsing.IPulsingCapabilities,
        Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
        Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        Forms.Configuration.Frequency.IFastIgnitionTuning,
        Forms.Configuration.Frequency.IFastIgnition,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasic,
        Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        Forms.Configuration.Frequency.IIgnitionMode,
        Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyStep,
        Forms.Configuration.Frequency.IFrequencyStepGain,
        Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
        Forms.Configuration.Frequency.IFrequencyTuningMode,
        Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        Forms.Configuration.Frequency.ISweepParametersFreqStepDirectionMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencySkip,
        Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        Forms.Configuration.UserCard.IUserCardLowScale,
        Forms.Configuration.UserCard.IUserCardConfiguration,
        Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
        Forms.Configuration.General.ISetpointChangeMaskTime,
        Forms.Configuration.General.IUnlockedFaultLatchState,
        Forms.Configuration.ConfigFile.IDeviceConfig,
        Forms.Configuration.SyncTech.ISyncTech,
        Forms.SmithChart.ISmithChart,
        Forms.Logging.ILogging,
        Forms.Monitor.IMonitor,
        Forms.Statistics.IStatisticsDisplay,
        Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
        Forms.FastDAQ.IFastDAQ,
        Forms.Technical.PIN.IPINEdit,
        Forms.Technical.ControlLoop.ILoopOperation,
        Forms.Technical.ControlLoop.IDACSlider,
        Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        Forms.Technical.SPIBusADCData.IMainBoostADC,
        Forms.Technical.SPIBusADCData.IBuckADC,
        Forms.Technical.SPIBusADCData.IRFControlADC,
        Forms.Technical.Measurement.IMeasurementData,
        Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        Forms.Technical.UserCard.IUserCardBase,
        Forms.Technical.UserCard.IInputLatchData,
        Forms.Technical.UserCard.IOutputLatchData,
        Forms.Technical.UserCard.IUserCardSetpointInput,
        Forms.Technical.UserCard.IUserCardDCBiasInput,
        Forms.Technical.UserCard.IForwardPowerDAC,
        Forms.Technical.UserCard.IReflectedPowerDAC,
        Forms.Technical.UserCard.IDeliveredPowerDAC,
        Forms.Technical.Thermistor.IColdplateWaterThermistor,
        Forms.Technical.Thermistor.IBoostThermistor,
        Forms.Technical.Thermistor.IBuckThermistor,
        Forms.Technical.Thermistor.IRFControlThermistor,
        Forms.Technical.DMA.IRegisterEditor,
        Forms.Technical.DMA.IDCSectionFPGA,
        Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        Forms.Technical.Fan.IFanOperation4,
        Forms.Technical.Fan.IFanSpeed4SingleCommand,
        Forms.Technical.Fan.IFanAirFlow,
        Forms.Technical.LEDPanel.ILEDPanel,
        Forms.Technical.DCSection.IACLine3Phase,
        Forms.Technical.DCSection.IDCVoltageCurrent,
        Forms.Technical.CEX.IPhaseOffsetCalibration,
        Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        Forms.Technical.DCFaultLog.IDCFaultLog,
        Forms.EEPROM.IEEPROMDigitalSignature,
        Forms.EEPROM.IEEPROM,
        Forms.TuningLog.ITuningLogDualPulsing,
        Forms.TuningLog.ITuningLog,
        Forms.SweepLog.ISweepLog,
        Forms.ResetStatistics.IResetStatistics,
        Forms.DataLogging.IDataLogging,
        Forms.DataLogging.IInternalLogging,
        Forms.DataLogging.ILoggingEvent,
        Forms.DataLogging.ICommunicationLogging,
        Forms.ConfigFileEditor.IConfigFile,
        Forms.EasyButton.IEasyButtonConfigFile,
        Forms.EasyButton.IEasyButton,
        Forms.AutoRun.IAutoRunDualPulsing,
        Forms.AutoRun.IAutoRun
    {
        #region Generic Virtual Methods
        // Fetches the raw snapshot block used for logging. When UseTimedSnapshotForLogging is set,
        // it hands back the Full entry already held in Snapshot and sends nothing on the bus.
        // Otherwise it queries the unit, choosing the command by AppStatus.VFP_MODE. On a nonzero
        // Execute result it returns the one-byte array {0xFF}, so callers that slice fixed offsets
        // must check the length first: BitConverter throws when fewer bytes remain than the type
        // needs.
        protected virtual byte[] LoggingGetVarData_Snapshot()
        {
            if (UseTimedSnapshotForLogging)
            {
                // No catch surrounds this read, so any failure from the Snapshot lookup propagates
                // to the caller.
                return Snapshot[SnapshotVars.Full];
            }
            AEBusCmdData cmd;
            // In AE mode the whole snapshot is requested with command 222, which carries no
            // payload bytes.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                cmd = new AEBusCmdData(222);
                // An Execute result of 0 is treated as success, and any other value falls through
                // to the 0xFF marker.
                if (Comm.Execute(cmd, true) == 0)
                {
                    // The copy is sized by ReceivedDataLength rather than by the length of
                    // ReceivedData, so the returned array holds exactly the reported reply; a
                    // 40-byte reply gives 40 elements.
                    byte[] snap = new byte[cmd.ReceivedDataLength];
                    Array.Copy(cmd.ReceivedData, snap, snap.Length);
                    return snap;
                }
                // A single 0xFF byte is the failure marker shared by every fetch path here.
                // LoggingParseVarData_CodeList turns it into "None" because one byte cannot form a
                // 16-bit pair.
                return new byte[1] { 0xFF };
            }
            // Outside ALTEVEL mode the snapshot is requested through command 219 with sub-byte 7
            // rather than command 222. The sub-byte must be written before Execute.
            cmd = new AEBusCmdData(219);
            cmd.WriteByte(7);
            if (Comm.Execute(cmd, true) == 0)
            {
                byte[] snap = new byte[cmd.ReceivedDataLength];
                Array.Copy(cmd.ReceivedData, snap, snap.Length);
                return snap;
            }
            // This is the same one-byte failure marker as the AE branch, so callers see the same
            // result in both modes.
            return new byte[1] { 0xFF };
        }
        // Generic fetch for a logging variable. It builds a request for the given command, appends
        // the param bytes in order as the payload, and returns the reply trimmed to
        // ReceivedDataLength; a call with param bytes 3 and 4 writes 3 and then 4 before
        // executing. On failure it returns the same one-byte {0xFF} marker as
        // LoggingGetVarData_Snapshot.
        protected virtual byte[] LoggingGetVarData_CmdStandard(byte cmd, params byte[] param)
        {
            AEBusCmdData request = new AEBusCmdData(cmd);
            request.WriteByteArray(param);
            if (Comm.Execute(request, true) == 0)
            {
                byte[] resp = new byte[request.ReceivedDataLength];
                Array.Copy(request.ReceivedData, resp, resp.Length);
                return resp;
            }
            return new byte[1] { 0xFF };
        }
        // Turns the bytes at startIndex into text, chosen by the type's Name, using BitConverter
        // in host byte order and ToString in the current culture. It accepts only Byte, UInt16,
        // UInt32, Int16, Int32 and Single, and any other type, including SByte or a nullable,
        // throws. The Single bytes 00 00 80 3F at startIndex read as 1 on a little-endian host.
        protected virtual string LoggingParseVarData_Standard(byte[] data, int startIndex, Type type)
        {
            // The switch matches on Type.Name, so typeof(ushort) reaches the UInt16 case because
            // its Name is UInt16.
            switch (type.Name)
            {
                // Byte reads one element. The wider cases need 2 or 4 bytes from startIndex, or
                // BitConverter throws.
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
                    // Any type not listed ends here, so a newly logged type needs its own case
                    // above.
                    throw new Exception("Invalid Type");
            }
        }

        // Reads an unsigned 16-bit power value at startIndex. With HALO the raw count is divided
        // by 10, so 1234 prints as 123.4; without it, 1234 prints as 1234.
        protected virtual string LoggingParseVarData_PowerSnapshot(byte[] data, int startIndex)
        {
            UInt16 tmp = BitConverter.ToUInt16(data, startIndex);
            // Converting to decimal before dividing keeps the quotient exact, so 1234 / 10 gives
            // exactly 123.4.
            decimal val = Convert.ToDecimal(tmp);
            if (Features.HALO)
            {
                return (val / 10).ToString();
            }
            return val.ToString();
        }
        // Reads a signed 32-bit value and divides it by 100, giving up to two decimal places: -250
        // prints as -2.5 and 5012 as 50.12. Unlike the power parsers, this one has no HALO branch.
        protected virtual string LoggingParseVarData_ImpedanceSnapshot(byte[] data, int startIndex)
        {
            Int32 tmp = BitConverter.ToInt32(data, startIndex);
            decimal val = Convert.ToDecimal(tmp);
            return (val / 100).ToString();
        }
        // Reads the whole array from index 0 as consecutive unsigned 16-bit codes. The loop runs
        // only while two bytes remain, so an odd trailing byte is dropped and five bytes give two
        // codes. The codes are joined with single spaces, so on a little-endian host the bytes 05
        // 00 0A 00 give "5 10". An empty or one-byte array, including the {0xFF} marker, gives
        // "None".
        protected virtual string LoggingParseVarData_CodeList(byte[] data)
        {
            List<UInt16> list = new List<UInt16>();
            for (int i = 0; i < data.Length - 1; i += 2)
            {
                list.Add(BitConverter.ToUInt16(data, i));
            }
            return list.Count > 0 ? String.Join(" ", list) : "None";
        }
        // Reads a signed 16-bit value and divides it by 10, so negative readings survive: raw -15
        // prints as -1.5 and 253 as 25.3.
        protected virtual string LoggingParseVarData_Temperatures(byte[] data, int startIndex)
        {
            Int16 tmp = BitConverter.ToInt16(data, startIndex);
            var val = Convert.ToDecimal(tmp);
            return (val / 10).ToString();
        }
        // Uses the same HALO scaling as LoggingParseVarData_PowerSnapshot, but on a 32-bit
        // unsigned field, so values above 65535 fit; with HALO, 700000 prints as 70000.
        protected virtual string LoggingParseVarData_PowerStatistics(byte[] data, int startIndex)
        {
            UInt32 tmp = BitConverter.ToUInt32(data, startIndex);
            decimal val = Convert.ToDecimal(tmp);
            if (Features.HALO)
            {
                return (val / 10).ToString();
            }
            return val.ToString();
        }
        #endregion

        #region Process Status Screen
        // Overrides the base check by reading process status. The output counts as on when bit 5
        // of the first status byte is set: 0x20 and 0x3F give true, and 0x1F gives false. If
        // GetProcessStatus returns nonzero, the ref argument keeps whatever value the caller
        // passed in, and that error code is returned unchanged.
        public override int GetOutputIsOn(ref bool on)
        {
            byte[] data;
            int ret = GetProcessStatus(out data);
            // data is read only after success, and indexing data[0] needs at least one byte.
            if (ret == 0)
            {
                on = ((data[0] >> 5) & 0x1) == 1;
            }
            return ret;
        }
        #endregion

        #region Smith Chart
        // Rebuilds the Smith chart plot list, clearing it first so that repeated calls do not
        // duplicate plots. With DualPulsing it registers two series, State 1 in red and State 0 in
        // blue, each bound to its own reader. Otherwise it registers one unlabeled red series that
        // uses the State 1 reader.
        public virtual void SetupSmithChartPlots()
        {
            SmithChartPlots.Clear();
            if (Features.DualPulsing)
            {
                SmithChartPlots.Add(new SmithChartPlot("State 1", System.Drawing.Color.Red, GetSmithChartValuesState1, 50, 0));
                SmithChartPlots.Add(new SmithChartPlot("State 0", System.Drawing.Color.Blue, GetSmithChartValuesState0, 50, 0));
            }
            else
            {
                SmithChartPlots.Add(new SmithChartPlot("", System.Drawing.Color.Red, GetSmithChartValuesState1, 50, 0));
            }
        }
        // Reads the State 1 impedance point from the Snapshot entries, dividing each signed 32-bit
        // value by 100, so a stored 5012 becomes 50.12. Any exception, such as a missing Snapshot
        // entry or an array shorter than four bytes, makes it return -1.
        public virtual int GetSmithChartValuesState1(ref float real, ref float imaginary)
        {
            try
            {
                // real is assigned before imaginary is read. If only the second read fails, real
                // already holds the new value while the method returns -1.
                real = BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100f;
                imaginary = BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100f;
                return 0;
            }
            catch
            {
                return -1;
            }
        }
        // Mirrors GetSmithChartValuesState1 for the State 0 impedance entries, with the same 1/100
        // scale and the same -1 on any failure.
        public virtual int GetSmithChartValuesState0(ref float real, ref float imaginary)
        {
            try
            {
                real = BitConverter.ToInt32(Snapshot[SnapshotVars.State0RealImpedance], 0) / 100f;
                imaginary = BitConverter.ToInt32(Snapshot[SnapshotVars.State0ReactiveImpedance], 0) / 100f;
                return 0;
            }
            catch
            {
                return -1;
            }
        }
        #endregion

        #region Monitor
        // Rebuilds MonitorVariables, clearing it first so that repeated calls do not add
        // duplicates. With DualPulsing it registers fourteen series: State 1 and State 0 versions
        // of the four powers on the left axis, and of frequency and both impedances on the right.
        // Otherwise it registers seven single-state series. The boolean argument is true for
        // forward power, delivered power, setpoint and frequency of the primary state, and false
        // for all other series.
        protected virtual void SetupMonitorVariables()
        {
            // Computes the midpoint of the frequency range, casts it to int, then integer-divides
            // it by 1000, so the result is truncated. For example, MinFrequency 12,000,000 and
            // MaxFrequency 13,500,001 give 12,750,000 after the cast and 12750 after the division.
            // Both frequency series receive it in the argument position where the power series
            // pass 0.
            int freqMedian = (int)((MaxFrequency - MinFrequency) / 2 + MinFrequency) / 1000;
            MonitorVariables.Clear();
            if (Features.DualPulsing)
            {

                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Pwr State 1", "Watts", true, 0, 1000, MonitorGetForwardPower, Color.Red));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Pwr State 1", "Watts", false, 0, 1000, MonitorGetReflectedPower, Color.Orange));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Pwr State 1", "Watts", true, 0, 1000, MonitorGetDeliveredPower, Color.Green));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint State 1", "Watts", true, 0, 1000, MonitorGetSetpoint, Color.Blue));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Pwr State 0", "Watts", false, 0, 1000, MonitorGetForwardPowerState0, Color.DarkRed));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Pwr State 0", "Watts", false, 0, 1000, MonitorGetReflectedPowerState0, Color.DarkOrange));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Pwr State 0", "Watts", false, 0, 1000, MonitorGetDeliveredPowerState0, Color.DarkGreen));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint State 0", "Watts", false, 0, 1000, MonitorGetSetpointState0, Color.DarkBlue));
                // Right-axis series pair freqMedian with 150, and impedances pair 0 with 20.
                // Left-axis powers use 0 and 1000.
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency State 1", "Khz", true, freqMedian, 150, MonitorGetFrequency, Color.Orchid));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Imp State 1", "Ohms", false, 0, 20, MonitorGetRealImpedance, Color.Pink, 1.0 / 100.0));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Imp State 1", "Ohms", false, 0, 20, MonitorGetReactiveImpedance, Color.SaddleBrown, 1.0 / 100.0));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency State 0", "Khz", false, freqMedian, 150, MonitorGetFrequencyState0, Color.DarkOrchid));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Imp State 0", "Ohms", false, 0, 20, MonitorGetRealImpedanceState0, Color.Magenta, 1.0 / 100.0));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Imp State 0", "Ohms", false, 0, 20, MonitorGetReactiveImpedanceState0, Color.Brown, 1.0 / 100.0));
            }
            else
            {
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Power", "Watts", true, 0, 1000, MonitorGetForwardPower, Color.Red));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Power", "Watts", false, 0, 1000, MonitorGetReflectedPower, Color.Orange));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Power", "Watts", true, 0, 1000, MonitorGetDeliveredPower, Color.Green));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint", "Watts", true, 0, 1000, MonitorGetSetpoint, Color.Blue));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency", "Khz", true, freqMedian, 150, MonitorGetFrequency, Color.Orchid));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Impedance", "Ohms", false, 0, 20, MonitorGetRealImpedance, Color.Pink, 1.0 / 100.0));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Impedance", "Ohms", false, 0, 20, MonitorGetReactiveImpedance, Color.SaddleBrown, 1.0 / 100.0));
            }
        }
        // Returns -1 and leaves value untouched until Snapshot holds a ForwardPower entry. The
        // entry's first two bytes are read as unsigned 16-bit, and with HALO the count is divided
        // by 10, so 1500 becomes 150.0. The reflected, delivered and setpoint getters below follow
        // the same pattern for their own keys.
        public virtual int MonitorGetForwardPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ForwardPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ForwardPower], 0);
                if (Features.HALO)
                {
                    value /= 10.0f;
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
                    value /= 10.0f;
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
                    value /= 10.0f;
                }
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
                {
                    value /= 10.0f;
                }
                return 0;
            }
            return -1;
        }
        // Frequency is read as an unsigned 32-bit value and handed over unscaled, with no HALO
        // branch, unlike the power getters.
        public virtual int MonitorGetFrequency(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.Frequency))
            {
                value = BitConverter.ToUInt32(Snapshot[SnapshotVars.Frequency], 0);
                return 0;
            }
            return -1;
        }
        // Impedance entries are signed 32-bit and divided by 100, matching the Smith chart
        // readers, so -250 becomes -2.5.
        public virtual int MonitorGetRealImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.RealImpedance))
            {
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100.0f;
                return 0;
            }
            return -1;
        }
        public virtual int MonitorGetReactiveImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReactiveImpedance))
            {
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100.0f;
                return 0;
            }
            return -1;
        }
        // The State 0 getters repeat the State 1 logic against the State0 keys.
        // SetupMonitorVariables registers them only when DualPulsing is on.
        public virtual int MonitorGetForwardPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ForwardPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0ForwardPower], 0);
                if (Features.HALO)
                {
                    value /= 10.0f;
                }
                return 0;
            }
            return -1;
        }
        public virtual int MonitorGetReflectedPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ReflectedPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0ReflectedPower], 0);
                if (Features.HALO)
                {
                    value /= 10.0f;
                }
                return 0;
            }
            return -1;
        }
        public virtual int MonitorGetDeliveredPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0DeliveredPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0DeliveredPower], 0);
                if (Features.HALO)
                {
                    value /= 10.0f;
                }
                return 0;
            }
            return -1;
        }
        public virtual int MonitorGetSetpointState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0Setpoint))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0Setpoint], 0);
                if (Features.HALO)
                {
                    value /= 10.0f;
                }
                return 0;
            }
            return -1;
        }
        // Like MonitorGetFrequency, the State 0 frequency is passed on unscaled.
        public virtual int MonitorGetFrequencyState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0Frequency))
            {
                value = BitConverter.ToUInt32(Snapshot[SnapshotVars.State0Frequency], 0);
                return 0;
            }
            return -1;
        }
        // Applies the same /100 scaling as MonitorGetRealImpedance, to the State 0 entry.
        public virtual int MonitorGetRealImpedanceState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0RealImpedance))
            {
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.State0RealImpedance], 0) / 100.0f;
                return 0;
            }
            return -1;
        }
        // Returns -1 until Snapshot holds State0ReactiveImpedance, and otherwise divides the
        // signed 32-bit value by 100.
        public virtual int MonitorGetReactiveImpedanceState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ReactiveImpedance))
            {
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.State0ReactiveImpedance], 0) / 100.0f;
                return 0;
            }
            return -1;
        }
        #endregion

        #region DDS Clock
        // Returns a fixed 396,000,000, computed in int arithmetic. That stays below int.MaxValue
        // (2,147,483,647), so the product does not overflow. Because the property is virtual, a
        // derived device can return a different value.
        public virtual int DDSClockFrequency
        {
            get { return 396 * 1000 * 1000; }
        }
        #endregion
    }
}
