/*
 * Supplies a device's logging, Smith chart and live-monitor data from a shared Snapshot dictionary
 * of raw byte arrays, or from direct bus commands when fresh data is needed. The logging fetchers
 * return raw reply bytes, using a one-byte 0xFF array as the failure marker. The parsers then turn
 * slices of those bytes into display strings with fixed scaling. The Smith chart and monitor setup
 * methods rebuild their lists from scratch and register getter delegates, which read Snapshot each
 * time they are called. The Features.DualPulsing and Features.HALO flags choose which traces exist
 * and whether power values are divided by ten.
 */
using AECommLibrary;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Match;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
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
using VFP.Forms.Technical.DCFaultLog;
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
using VFP.Forms.Configuration.PIN;
using File = System.IO.File;

namespace VFP.Devices
{
    internal partial class Device_7434744_A00 : AEDevice,
        IPowerOnOff,
        IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing, IRegulationMode,
        IControlMode, ISetpoint, ISetpointDualLevelPulsing,
        IExternalReadbackBias,
        IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings,
        IOutputVoltageCurrentDualPulsingControl, IPhaseReadoutSingleDualPulsing,
        IPowerReadoutDev2, IFrequencyReadoutDev2, IOutputVoltageCurrentDev2, IPhaseReadoutSingleDev2,
        IMediumFrequencyInput,
        ISerialPort, IPowerLimitsCorrectionCoeff, IPowerLimits, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode,
        ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode,
        IRealTimeClock,
        IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IExtendedPINReadOnly, IArcConfiguration, IArcStatus, ICexControl, IIMDControl,
        IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays,
        IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing,
        IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain,
        IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersFreqStepDirectionMultiLevelPulsing,
        IFrequencySkip,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing,
        IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration,
        IDualPulsingParamConsolidated,
        ISetpointChangeMaskTime, IUnlockedFaultLatchState,
        IMatchControlMode, IMatchFactoryRestoreControl, IMatchPinDiode, IMatchProcessStatus, IMatchTuningParameters, IIgnitionPresetPinDiode,
        IDeviceConfig,
        ISyncTech,
        ISmithChart,
        ILogging,
        IMonitor,
        IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQDebug, IFastDAQ,
        IPINEdit, IExtendedPINEdit, ITemporaryPINEdit, IExtendedTemporaryPINEdit,
        ILoopOperation, IDACSlider,
        IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC,
        IMeasurementDataADC, IMeasurementCorrectionFactorsDynamicPIN, IInstantaneousCoefficients,
        IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
        IColdplateWaterThermistor,
        IRegisterEditorDualPulsing, IDCSectionFPGA,
        IMaskedFaultsNVSetState, IMaskedFaultsNV,
        IPerformanceMonitorStatistics,
        IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow,
        ILEDPanel,
        IACLine3Phase, IDCVoltageCurrent,
        IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
        IDCFaultLog,
        IEEPROMDigitalSignature, IEEPROM,
        ISweepLog,
        IResetStatistics,
        IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging,
        IConfigFile,
        IEasyButtonConfigFile, IEasyButton,
        IAutoRunDualPulsing, IAutoRun
    {
        #region Data Logging

        #region Abstract Variable Data For Logging

        // Returns the bytes the logger later slices and parses. When UseTimedSnapshotForLogging is
        // set, it hands back the Full entry already held in Snapshot and makes no bus call.
        // Otherwise it sends a request and copies the reply. Either way the caller gets an
        // independent array or the shared snapshot buffer, and a single 0xFF byte means the
        // exchange failed.
        protected virtual byte[] LoggingGetVarData_Snapshot()
        {
            if (UseTimedSnapshotForLogging)
            {
                // Unlike the monitor getters, no ContainsKey check is made here, so a Full entry
                // must already be present in Snapshot.
                return Snapshot[SnapshotVars.Full];
            }

            AEBusCmdData notifyCmd;
            // The command byte and its single parameter depend on the application mode: AE mode
            // sends 222 with parameter 2, and any other mode sends 219 with parameter 7.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                notifyCmd = new AEBusCmdData((byte)222);
                notifyCmd.WriteByte(2);
            }
            else
            {
                notifyCmd = new AEBusCmdData((byte)219);
                notifyCmd.WriteByte(7);
            }
            // Any result other than No_Error returns the one-byte 0xFF marker instead of whatever
            // reply data may have arrived.
            if (Comm.Execute(notifyCmd, true) != (int)ErrorCode.No_Error)
            {
                return new byte[] { 0xFF };
            }

            // Only ReceivedDataLength bytes of ReceivedData are copied, so the returned array is
            // sized exactly to the reply.
            byte[] bytesSnapshot = new byte[notifyCmd.ReceivedDataLength];
            Array.Copy(notifyCmd.ReceivedData, bytesSnapshot, bytesSnapshot.Length);
            return bytesSnapshot;
        }

        // General fetcher for a single command. It appends every param byte in the order given,
        // executes the command and returns the reply trimmed to its length, or the same 0xFF
        // marker on error. Calling it with no params passes an empty array to WriteByteArray.
        protected virtual byte[] LoggingGetVarData_CmdStandard(byte cmd, params byte[] param)
        {
            AEBusCmdData doCmd = new AEBusCmdData(cmd);
            doCmd.WriteByteArray(param);
            if (Comm.Execute(doCmd, true) != (int)ErrorCode.No_Error)
            {
                return new byte[] { 0xFF };
            }

            byte[] returnValue = new byte[doCmd.ReceivedDataLength];
            Array.Copy(doCmd.ReceivedData, returnValue, returnValue.Length);
            return returnValue;
        }

        // Dispatches on type.Name, so only Byte, UInt16, UInt32, Int16, Int32 and Single are
        // decoded. Each reads 1, 2, 4, 2, 4 or 4 bytes from startIndex with BitConverter, and an
        // array too short for that width throws. For example, bytes 0x10 0x27 at startIndex with
        // typeof(UInt16) give "10000" on a little-endian machine.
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
            }
            // Any type not matched above, such as SByte, Int64 or Double, falls through the switch
            // to this exception, whose message does not include the type name.
            throw new Exception("Invalid Type");
        }

        // Reads an unsigned 16-bit value into decimal. With HALO set it is divided by ten, and
        // decimal division keeps the fraction, so raw 1234 prints "123.4"; without HALO it prints
        // "1234".
        protected virtual string LoggingParseVarData_PowerSnapshot(byte[] data, int startIndex)
        {
            decimal d = BitConverter.ToUInt16(data, startIndex);
            if (Features.HALO)
            {
                return (d / 10).ToString();
            }
            return d.ToString();
        }

        // Reads a signed 32-bit value and divides it by 100 in decimal, so negatives survive. For
        // example, raw -1550 prints "-15.5" and raw 5012 prints "50.12".
        protected virtual string LoggingParseVarData_ImpedanceSnapshot(byte[] data, int startIndex)
        {
            return ((decimal)BitConverter.ToInt32(data, startIndex) / 100).ToString();
        }

        // Reads consecutive byte pairs from index 0 as unsigned 16-bit codes and joins them with
        // spaces. The loop stops once fewer than two bytes remain, so an odd trailing byte is
        // ignored. For example, five bytes yield two codes, from indices 0 and 2, and an empty or
        // one-byte array prints "None".
        protected virtual string LoggingParseVarData_CodeList(byte[] data)
        {
            List<ushort> list = new List<ushort>();
            for (int i = 0; i < data.Length - 1; i += 2)
            {
                list.Add(BitConverter.ToUInt16(data, i));
            }
            return list.Count > 0 ? string.Join(" ", list) : "None";
        }

        // Reads a signed 16-bit value and divides it by ten, so raw 253 prints "25.3" and raw -25
        // prints "-2.5".
        protected virtual string LoggingParseVarData_Temperatures(byte[] data, int startIndex)
        {
            decimal d = BitConverter.ToInt16(data, startIndex);
            return string.Format("{0}", d / 10);
        }

        // Uses the same HALO scaling as the power snapshot parser but reads 32 bits, so with HALO
        // set, raw 100000 prints "10000".
        protected virtual string LoggingParseVarData_PowerStatistics(byte[] data, int startIndex)
        {
            decimal d = BitConverter.ToUInt32(data, startIndex);
            if (Features.HALO)
            {
                return (d / 10).ToString();
            }
            return d.ToString();
        }
        #endregion
        #endregion

        #region Commands
        // Takes the output state from bit 5 of the first process-status byte: 0x24 shifted right 5
        // and masked gives 1, so the output is on, while 0x1F gives 0. The on argument is written
        // only on success, so on any error the caller's value is left unchanged and the error code
        // is returned.
        public override int GetOutputIsOn(ref bool on)
        {
            byte[] processStatus;
            int result = GetProcessStatus(out processStatus);
            if (result == (int)ErrorCode.No_Error)
            {
                on = ((processStatus[0] >> 5) & 0x01) == 1;
            }
            return result;
        }
        #endregion

        #region Smith Chart

        // Clears SmithChartPlots and refills it, so repeated calls rebuild the list instead of
        // appending to it. Dual pulsing produces two 27MHz traces, S1 in red and S0 in blue;
        // otherwise there is one 27MHz trace fed by the state-1 getter. The 400kHz trace is added
        // in both cases, giving three plots or two.
        public virtual void SetupSmithChartPlots()
        {
            SmithChartPlots.Clear();

            if (Features.DualPulsing)
            {
                SmithChartPlots.Add(new SmithChartPlot("27MHz S1", Color.Red, GetSmithChartValuesState1, 50, 0));
                SmithChartPlots.Add(new SmithChartPlot("27MHz S0", Color.Blue, GetSmithChartValuesState0, 50, 0));
            }
            else
            {
                SmithChartPlots.Add(new SmithChartPlot("27MHz", Color.Red, GetSmithChartValuesState1, 50, 0));
            }

            SmithChartPlots.Add(new SmithChartPlot("400kHz", Color.Green, GetSmithChartValues400k, 50, 0));
        }

        // Decodes the state-1 real and reactive impedance entries as signed 32-bit values divided
        // by 100, so raw 5012 gives 50.12 ohms. Any exception, such as a missing key or a short
        // array, is caught and reported as Error, and real may already have been written by then.
        public virtual int GetSmithChartValuesState1(ref float real, ref float imaginary)
        {
            try
            {
                real = BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100f;
                imaginary = BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100f;
                return (int)ErrorCode.No_Error;
            }
            catch
            {
                return (int)ErrorCode.Error;
            }
        }

        // Decodes the State0 impedance entries the same way. It is registered only when dual
        // pulsing is enabled.
        public virtual int GetSmithChartValuesState0(ref float real, ref float imaginary)
        {
            try
            {
                real = BitConverter.ToInt32(Snapshot[SnapshotVars.State0RealImpedance], 0) / 100f;
                imaginary = BitConverter.ToInt32(Snapshot[SnapshotVars.State0ReactiveImpedance], 0) / 100f;
                return (int)ErrorCode.No_Error;
            }
            catch
            {
                return (int)ErrorCode.Error;
            }
        }

        // Decodes the Dev2 impedance entries the same way for the 400kHz trace.
        public virtual int GetSmithChartValues400k(ref float real, ref float imaginary)
        {
            try
            {
                real = BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedanceDev2], 0) / 100f;
                imaginary = BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedanceDev2], 0) / 100f;
                return (int)ErrorCode.No_Error;
            }
            catch
            {
                return (int)ErrorCode.Error;
            }
        }
        #endregion

        #region Monitoring

        // Rebuilds MonitorVariables. min is the midpoint of the frequency range divided by 1000
        // with integer division. For example, MinFrequency 26,000,000 and MaxFrequency 28,000,000
        // give a midpoint of 27,000,000 and a min of 27000. That value is passed to each frequency
        // variable in place of the 0 that power and impedance variables receive.
        protected virtual void SetupMonitorVariables()
        {
            int min = (int)((MaxFrequency - MinFrequency) / 2 + MinFrequency) / 1000;

            // Clearing first means that re-running setup, for example after DualPulsing changes,
            // leaves no stale variables behind.
            MonitorVariables.Clear();
            // Dual pulsing registers fourteen variables: eight power or setpoint traces on the
            // left axis, four for state 1 and four for state 0, and six frequency or impedance
            // traces on the right axis. The non-pulsing branch registers seven variables with the
            // same getters for state 1.
            if (Features.DualPulsing)
            {
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Pwr State 1", "Watts", true, 0, 1000, MonitorGetForwardPower, Color.Red, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Pwr State 1", "Watts", false, 0, 1000, MonitorGetReflectedPower, Color.Orange, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Pwr State 1", "Watts", true, 0, 1000, MonitorGetDeliveredPower, Color.Green, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint State 1", "Watts", true, 0, 1000, MonitorGetSetpoint, Color.Blue, 1));

                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Pwr State 0", "Watts", false, 0, 1000, MonitorGetForwardPowerState0, Color.DarkRed, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Pwr State 0", "Watts", false, 0, 1000, MonitorGetReflectedPowerState0, Color.DarkOrange, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Pwr State 0", "Watts", false, 0, 1000, MonitorGetDeliveredPowerState0, Color.DarkGreen, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint State 0", "Watts", false, 0, 1000, MonitorGetSetpointState0, Color.DarkBlue, 1));

                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency State 1", "Khz", true, min, 150, MonitorGetFrequency, Color.Orchid, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Imp State 1", "Ohms", false, 0, 20, MonitorGetRealImpedance, Color.Pink, 0.01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Imp State 1", "Ohms", false, 0, 20, MonitorGetReactiveImpedance, Color.SaddleBrown, 0.01));

                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency State 0", "Khz", false, min, 150, MonitorGetFrequencyState0, Color.DarkOrchid, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Imp State 0", "Ohms", false, 0, 20, MonitorGetRealImpedanceState0, Color.Magenta, 0.01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Imp State 0", "Ohms", false, 0, 20, MonitorGetReactiveImpedanceState0, Color.Brown, 0.01));
            }
            else
            {
                // Uses the same getters as the state-1 dual-pulsing traces, so only the labels
                // differ.
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Power", "Watts", true, 0, 1000, MonitorGetForwardPower, Color.Red, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Power", "Watts", false, 0, 1000, MonitorGetReflectedPower, Color.Orange, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Power", "Watts", true, 0, 1000, MonitorGetDeliveredPower, Color.Green, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint", "Watts", true, 0, 1000, MonitorGetSetpoint, Color.Blue, 1));

                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency", "Khz", true, min, 150, MonitorGetFrequency, Color.Orchid, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Impedance", "Ohms", false, 0, 20, MonitorGetRealImpedance, Color.Pink, 0.01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Impedance", "Ohms", false, 0, 20, MonitorGetReactiveImpedance, Color.SaddleBrown, 0.01));
            }
        }

        // Each monitor getter checks ContainsKey first, so a missing entry returns Error and
        // leaves value untouched. Unlike the Smith chart getters, a getter here would throw if an
        // entry is present but too short. Power values are unsigned 16-bit and divided by ten when
        // HALO is set, so raw 2505 gives 250.5.
        public virtual int MonitorGetForwardPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ForwardPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ForwardPower], 0);
                if (Features.HALO)
                {
                    value = value / 10f;
                }
                return (int)ErrorCode.No_Error;
            }
            return (int)ErrorCode.Error;
        }

        // Uses the same 16-bit decoding and HALO scaling as forward power, applied to the
        // ReflectedPower entry.
        public virtual int MonitorGetReflectedPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReflectedPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ReflectedPower], 0);
                if (Features.HALO)
                {
                    value = value / 10f;
                }
                return (int)ErrorCode.No_Error;
            }
            return (int)ErrorCode.Error;
        }

        // Uses the same decoding and HALO scaling, applied to the DeliveredPower entry.
        public virtual int MonitorGetDeliveredPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.DeliveredPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.DeliveredPower], 0);
                if (Features.HALO)
                {
                    value = value / 10f;
                }
                return (int)ErrorCode.No_Error;
            }
            return (int)ErrorCode.Error;
        }

        // The setpoint uses the same unsigned 16-bit decoding and HALO scaling as the measured
        // powers, so it can be drawn against them on the same left axis.
        public virtual int MonitorGetSetpoint(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.Setpoint))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.Setpoint], 0);
                if (Features.HALO)
                {
                    value = value / 10f;
                }
                return (int)ErrorCode.No_Error;
            }
            return (int)ErrorCode.Error;
        }

        // Frequency is read as an unsigned 32-bit value with no scaling, so raw 27,000,000 stays
        // 27,000,000 on the right axis.
        public virtual int MonitorGetFrequency(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.Frequency))
            {
                value = (float)BitConverter.ToUInt32(Snapshot[SnapshotVars.Frequency], 0);
                return (int)ErrorCode.No_Error;
            }
            return (int)ErrorCode.Error;
        }

        // Signed 32-bit value divided by 100, so raw -320 gives -3.2 ohms.
        public virtual int MonitorGetRealImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.RealImpedance))
            {
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100f;
                return (int)ErrorCode.No_Error;
            }
            return (int)ErrorCode.Error;
        }

        // Reactive impedance uses the same signed 32-bit decoding divided by 100, so negative
        // readings are kept.
        public virtual int MonitorGetReactiveImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReactiveImpedance))
            {
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100f;
                return (int)ErrorCode.No_Error;
            }
            return (int)ErrorCode.Error;
        }

        // The state-0 getters mirror the state-1 ones but read the State0 keys. They are
        // registered only in the dual-pulsing branch.
        public virtual int MonitorGetForwardPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ForwardPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0ForwardPower], 0);
                if (Features.HALO)
                {
                    value = value / 10f;
                }
                return (int)ErrorCode.No_Error;
            }
            return (int)ErrorCode.Error;
        }

        // Same 16-bit decoding with HALO scaling, applied to State0ReflectedPower.
        public virtual int MonitorGetReflectedPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ReflectedPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0ReflectedPower], 0);
                if (Features.HALO)
                {
                    value = value / 10f;
                }
                return (int)ErrorCode.No_Error;
            }
            return (int)ErrorCode.Error;
        }

        // Same 16-bit decoding with HALO scaling, applied to State0DeliveredPower.
        public virtual int MonitorGetDeliveredPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0DeliveredPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0DeliveredPower], 0);
                if (Features.HALO)
                {
                    value = value / 10f;
                }
                return (int)ErrorCode.No_Error;
            }
            return (int)ErrorCode.Error;
        }

        // Same 16-bit decoding with HALO scaling, applied to State0Setpoint.
        public virtual int MonitorGetSetpointState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0Setpoint))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0Setpoint], 0);
                if (Features.HALO)
                {
                    value = value / 10f;
                }
                return (int)ErrorCode.No_Error;
            }
            return (int)ErrorCode.Error;
        }

        // Unscaled unsigned 32-bit read of State0Frequency, matching MonitorGetFrequency.
        public virtual int MonitorGetFrequencyState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0Frequency))
            {
                value = (float)BitConverter.ToUInt32(Snapshot[SnapshotVars.State0Frequency], 0);
                return (int)ErrorCode.No_Error;
            }
            return (int)ErrorCode.Error;
        }

        // Signed 32-bit read of State0RealImpedance divided by 100, matching the state-1 getter.
        public virtual int MonitorGetRealImpedanceState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0RealImpedance))
            {
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.State0RealImpedance], 0) / 100f;
                return (int)ErrorCode.No_Error;
            }
            return (int)ErrorCode.Error;
        }

        // Signed 32-bit read of State0ReactiveImpedance divided by 100, matching the state-1
        // getter.
        public virtual int MonitorGetReactiveImpedanceState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ReactiveImpedance))
            {
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.State0ReactiveImpedance], 0) / 100f;
                return (int)ErrorCode.No_Error;
            }
            return (int)ErrorCode.Error;
        }
        #endregion

        #region DDS

        // Returns the fixed value 396,000,000 on every read, without querying the device; derived
        // classes can override it because it is virtual.
        public virtual int DDSClockFrequency
        {
            get
            {
                return 396000000;
            }
        }
        #endregion
    }
}
