/*
 * Reads calibration values, DC section readings, fault lists, the real-time clock, output
 * snapshots and statistics from the generator over the AE bus, for the Device_7434699_A00 class.
 * Most methods follow the same sequence: build an AEBusCmdData with a command number (and, for
 * command 207, a SubCommand), write the request parameters, and run it through Comm.Execute. If
 * the result is not AEBusCommAPIResponseCode.OK they return that code early; otherwise they decode
 * ReceivedData into ref or out parameters with BitConverter, which uses the host's byte order. No
 * method needs another to be called first. The shared state is the RegulationMode and
 * State0RegulationMode properties, which GetSnapshot sets, and the systemStatisticsDescriptions
 * cache, which GetSystemStatisticsDefinition fills.
 */
using System;
using System.Collections.Generic;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;

using System.Windows.Forms;

using VFP.Forms;
using VFP.Lib;
using VFP.Tools;

using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.VisualBasic;
using AECommLibrary;



namespace VFP.Devices
{

    /// <summary>
    /// Power generator, 7434699-A00
    /// </summary>
    /// <remarks></remarks>
    internal partial class Device_7434699_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, ICexControl, IUserReadbackFilterConfig, IUserCardLowScale, IPulsingMode, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IFastIgnition, IFastIgnitionTuning, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IDualPulsingParamConsolidatedState0MaxOnTime, ISmithChart, Forms.DataLogging.ICustomerInternalDataLogging, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ, IPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor, IRegisterEditor, IDCSectionFPGA, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IBuckLEM, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, Forms.DataLogging.IDataLogging, Forms.DataLogging.IInternalLogging, Forms.DataLogging.ILoggingEvent, Forms.DataLogging.ICommunicationLogging, IAutoRunDualPulsing, IAutoRun, IEasyButton
    {

        // Sends command 207 with SubCommand 48 and a zero word, then reads the first two reply
        // bytes as the status word. If the call fails, status keeps whatever value the caller
        // passed in.
        public virtual int GetNonVolatileFaultStatus(ref ushort status)
        {

            AEBusCmdData cmd = new AEBusCmdData(207);
            cmd.SubCommand = 48;
            cmd.WriteUShort(0);

            int ret = Comm.Execute(cmd);
            if (ret != AEBusCommAPIResponseCode.OK)
                return ret;

            status = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;
        }

        // Command 207 with SubCommand 50 takes the source as its only request word. The scale
        // factor is the first 16-bit value of the reply.
        public virtual int GetCEXOutputAmplitudeScaleFactor(ushort source, ref ushort scaleFactor)
        {

            AEBusCmdData cmd = new AEBusCmdData(207);
            cmd.SubCommand = 50;
            cmd.WriteUShort(source);

            int ret = Comm.Execute(cmd);
            if (ret != AEBusCommAPIResponseCode.OK)
                return ret;

            scaleFactor = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;

        }

        // Uses SubCommand 51. Unlike the scale-factor read, it sends the source followed by two
        // zero words, six request bytes in all, and decodes only the first reply word.
        public virtual int GetCEXOutputPhaseCalibrationValue(ushort source, ref ushort value)
        {
            AEBusCmdData cmd = new AEBusCmdData(207);
            cmd.SubCommand = 51;
            cmd.WriteUShort(source);
            cmd.WriteUShort(0);
            cmd.WriteUShort(0);

            int ret = Comm.Execute(cmd);
            if (ret != AEBusCommAPIResponseCode.OK)
                return ret;

            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;

        }

        // SubCommand 65 selects the LEM by the lem word and returns its current as a raw unsigned
        // 16-bit value. No scaling is applied here.
        public virtual int GetBuckLEMCurrent(ushort lem, ref ushort current)
        {

            AEBusCmdData cmd = new AEBusCmdData(207);
            cmd.SubCommand = 65;
            cmd.WriteUShort(lem);

            int ret = Comm.Execute(cmd);
            if (ret != AEBusCommAPIResponseCode.OK)
                return ret;

            current = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;

        }

        // SubCommands 66, 67 and 68 are the DC voltage, current and power reads. Each sends a zero
        // word and passes the first reply word back unchanged.
        public virtual int GetDCVoltage(ref ushort voltage)
        {

            AEBusCmdData cmd = new AEBusCmdData(207);
            cmd.SubCommand = 66;
            cmd.WriteUShort(0);

            int ret = Comm.Execute(cmd);
            if (ret != AEBusCommAPIResponseCode.OK)
                return ret;

            voltage = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;

        }

        public virtual int GetDCCurrent(ref ushort current)
        {

            AEBusCmdData cmd = new AEBusCmdData(207);
            cmd.SubCommand = 67;
            cmd.WriteUShort(0);

            int ret = Comm.Execute(cmd);
            if (ret != AEBusCommAPIResponseCode.OK)
                return ret;

            current = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;

        }

        public virtual int GetDCPower(ref ushort power)
        {

            AEBusCmdData cmd = new AEBusCmdData(207);
            cmd.SubCommand = 68;
            cmd.WriteUShort(0);

            int ret = Comm.Execute(cmd);
            if (ret != AEBusCommAPIResponseCode.OK)
                return ret;

            power = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;

        }

        // Allocates a new array half the reply length and fills it with consecutive 16-bit words.
        // A 9-byte reply gives 4 entries and ignores the final byte, and an empty reply gives an
        // empty array. The caller's array is replaced only on success.
        public virtual int GetDCLatchedFaultLog(ref ushort[] data)
        {

            AEBusCmdData cmd = new AEBusCmdData(207);
            cmd.SubCommand = 69;
            cmd.WriteUShort(0);

            int ret = Comm.Execute(cmd);
            if (ret != AEBusCommAPIResponseCode.OK)
                return ret;

            data = new ushort[cmd.ReceivedDataLength / 2];

            for (int i = 0; i < data.Length; i++)
            {
                data[i] = BitConverter.ToUInt16(cmd.ReceivedData, i * 2);
            }

            return ret;

        }

        // SubCommand 249 sends a zero word and reads the mode from the first two reply bytes.
        public virtual int GetCalibrationMode(ref ushort mode)
        {

            AEBusCmdData cmd = new AEBusCmdData(207);
            cmd.SubCommand = 249;
            cmd.WriteUShort(0);

            int ret = Comm.Execute(cmd);
            if (ret != AEBusCommAPIResponseCode.OK)
                return ret;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;
        }

        // Command 208 has no subcommand; the request is just the source and matrix bytes. The
        // reply must hold at least 16 bytes, read as eight signed 16-bit values. The real K11,
        // K12, K21 and K22 are at offsets 0 to 6, and the reactance coefficients follow in the
        // same order at offsets 8 to 14.
        public virtual int GetMeasurementCorrectionFactors(byte source, byte matrix, ref short realK11, ref short realK12, ref short realK21, ref short realK22, ref short reacK11, ref short reacK12, ref short reacK21, ref short reacK22)
        {

            AEBusCmdData cmd = new AEBusCmdData(208);
            cmd.WriteByte(source);
            cmd.WriteByte(matrix);

            int ret = Comm.Execute(cmd);
            if (ret != AEBusCommAPIResponseCode.OK)
                return ret;

            realK11 = BitConverter.ToInt16(cmd.ReceivedData, 0);
            realK12 = BitConverter.ToInt16(cmd.ReceivedData, 2);
            realK21 = BitConverter.ToInt16(cmd.ReceivedData, 4);
            realK22 = BitConverter.ToInt16(cmd.ReceivedData, 6);
            reacK11 = BitConverter.ToInt16(cmd.ReceivedData, 8);
            reacK12 = BitConverter.ToInt16(cmd.ReceivedData, 10);
            reacK21 = BitConverter.ToInt16(cmd.ReceivedData, 12);
            reacK22 = BitConverter.ToInt16(cmd.ReceivedData, 14);

            return ret;
        }


        public virtual int GetSerialPortParameters(byte serialPort, out byte address, out byte rate, out byte serialInterface)
        {

            // The out values are zeroed first because C# requires them to be assigned on every
            // path, so a failed command hands back zeros.
            address = 0;
            rate = 0;
            serialInterface = 0;

            // Command 212 carries only the port number as a single request byte.
            AEBusCmdData cmd = new AEBusCmdData(212);
            cmd.WriteByte(serialPort);
            int ret = Comm.Execute(cmd);
            if (ret != AEBusCommAPIResponseCode.OK)
                return ret;

            // Reply bytes 0, 1 and 2 are returned as raw codes; the rate and interface values are
            // not translated here.
            address = cmd.ReceivedData[0];
            rate = cmd.ReceivedData[1];
            serialInterface = cmd.ReceivedData[2];

            return ret;

        }


        public virtual int GetMaskedFaultCodeList(ref List<ushort> faultList)
        {

            // The list is emptied before the request, so after a failed call the caller sees an
            // empty list rather than its earlier contents. The list passed in must not be null.
            faultList.Clear();

            AEBusCmdData cmd = new AEBusCmdData(214);
            cmd.WriteByte(0x00);
            int ret = Comm.Execute(cmd);
            if (ret != AEBusCommAPIResponseCode.OK)
                return ret;

            // Stepping by two while i is below the length minus one keeps every read inside the
            // reply. A 5-byte reply gives codes from offsets 0 and 2 and drops the last byte; an
            // empty reply adds nothing.
            for (int i = 0; i < cmd.ReceivedDataLength - 1; i += 2)
            {
                faultList.Add(BitConverter.ToUInt16(cmd.ReceivedData, i));
            }

            return ret;
        }


        public virtual int GetTime(out Forms.Configuration.RTC.RTC Time)
        {
            // Time is created before the request so the out parameter is always assigned; on
            // failure it is returned in its default state.
            Time = new Forms.Configuration.RTC.RTC();
            AEBusCmdData cmd = new AEBusCmdData(215);
            int ret = Comm.Execute(cmd);
            if (ret != AEBusCommAPIResponseCode.OK)
                return ret;
            // The seven reply bytes are stored as they are, in seconds, minutes, hours, day of
            // week, day, month and year order. No BCD or calendar conversion is done, unlike the
            // timestamp in GetMaximumColdplateTemperatureStats.
            Time.Seconds = cmd.ReceivedData[0];
            Time.Minutes = cmd.ReceivedData[1];
            Time.Hours = cmd.ReceivedData[2];
            Time.DayOfWeek = cmd.ReceivedData[3];
            Time.Day = cmd.ReceivedData[4];
            Time.Month = cmd.ReceivedData[5];
            Time.Year = cmd.ReceivedData[6];

            return ret;
        }


        // Fills the caller's dictionary with fixed-width byte slices of one snapshot reply, keyed
        // by SnapshotVars, plus the whole reply under Full. The layout depends on
        // AppStatus.VFP_MODE, so offsets from the two branches must not be mixed. Entries are
        // written through the indexer, so existing keys are overwritten and missing ones are
        // added; the dictionary must not be null.
        public override int GetSnapshot(ref Dictionary<SnapshotVars, byte[]> snapshotValues)
        {
            AEBusCmdData cmd;
            int ret;

            // AE mode uses command 222 with no request bytes. Its fields start at offset 0, and
            // both setpoints are 2 bytes wide.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                cmd = new AEBusCmdData(222);
                ret = Comm.Execute(cmd);
                if (ret != AEBusCommAPIResponseCode.OK)
                    return ret;

                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 0, snapshotValues[SnapshotVars.ForwardPower], 0, 2);

                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 2, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);

                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 4, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);

                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                Array.Copy(cmd.ReceivedData, 6, snapshotValues[SnapshotVars.Setpoint], 0, 2);

                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 8, snapshotValues[SnapshotVars.RealImpedance], 0, 4);

                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 12, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);

                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(cmd.ReceivedData, 16, snapshotValues[SnapshotVars.Frequency], 0, 4);

                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(cmd.ReceivedData, 20, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                // Besides going into the dictionary, the low byte of the regulation mode is stored
                // in the RegulationMode property, so code reading that property sees the value
                // from the latest snapshot.
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];

                snapshotValues[SnapshotVars.State0ForwardPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 24, snapshotValues[SnapshotVars.State0ForwardPower], 0, 2);

                snapshotValues[SnapshotVars.State0ReflectedPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 26, snapshotValues[SnapshotVars.State0ReflectedPower], 0, 2);

                snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 28, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);

                snapshotValues[SnapshotVars.State0Setpoint] = new byte[2];
                Array.Copy(cmd.ReceivedData, 30, snapshotValues[SnapshotVars.State0Setpoint], 0, 2);

                snapshotValues[SnapshotVars.State0RealImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 32, snapshotValues[SnapshotVars.State0RealImpedance], 0, 4);

                snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 36, snapshotValues[SnapshotVars.State0ReactiveImpedance], 0, 4);

                snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
                Array.Copy(cmd.ReceivedData, 40, snapshotValues[SnapshotVars.State0Frequency], 0, 4);

                snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
                Array.Copy(cmd.ReceivedData, 44, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);
                State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];

                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                // Bytes 50 and 51 lie between ProcessStatus and ControlLoopStatus and are not
                // split out. They can be reached through the Full entry.
                Array.Copy(cmd.ReceivedData, 46, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);

                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // OutputOn is derived rather than copied: it is bit 5 of the first ProcessStatus
                // byte. For example, 0x20 or 0x3F gives 1, and 0x1F gives 0.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 1);

                snapshotValues[SnapshotVars.ControlLoopStatus] = new byte[2];
                Array.Copy(cmd.ReceivedData, 52, snapshotValues[SnapshotVars.ControlLoopStatus], 0, 2);

                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                // ControlMode is read from byte 55; byte 54 is skipped.
                Array.Copy(cmd.ReceivedData, 55, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                snapshotValues[SnapshotVars.Full] = new byte[cmd.ReceivedDataLength];
                // Full holds a copy of exactly ReceivedDataLength bytes, so callers that need
                // fields not extracted above can index into it.
                Array.Copy(cmd.ReceivedData, snapshotValues[SnapshotVars.Full], cmd.ReceivedDataLength);


                // Returns the literal 0 rather than ret after a successful command.
                return 0;
            }
            else
            {
                // Outside AE mode the snapshot comes from command 219 with a request byte of 7.
                // Its fields begin at offset 2 of the reply, and the status check compares against
                // 0 instead of AEBusCommAPIResponseCode.OK.
                AEBusCmdData getSnapshotCmd = new AEBusCmdData(219);
                getSnapshotCmd.WriteByte(7);
                int retTmp = Comm.Execute(getSnapshotCmd);
                if (retTmp != 0)
                    return retTmp;

                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                Array.Copy(getSnapshotCmd.ReceivedData, 2, snapshotValues[SnapshotVars.ForwardPower], 0, 2);

                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                Array.Copy(getSnapshotCmd.ReceivedData, 4, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);

                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(getSnapshotCmd.ReceivedData, 6, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);

                // Here Setpoint and State0Setpoint are 4 bytes wide instead of 2, which shifts
                // every later field relative to the AE layout.
                snapshotValues[SnapshotVars.Setpoint] = new byte[4];
                Array.Copy(getSnapshotCmd.ReceivedData, 8, snapshotValues[SnapshotVars.Setpoint], 0, 4);

                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(getSnapshotCmd.ReceivedData, 12, snapshotValues[SnapshotVars.RealImpedance], 0, 4);

                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(getSnapshotCmd.ReceivedData, 16, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);

                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(getSnapshotCmd.ReceivedData, 20, snapshotValues[SnapshotVars.Frequency], 0, 4);

                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(getSnapshotCmd.ReceivedData, 24, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];

                snapshotValues[SnapshotVars.State0ForwardPower] = new byte[2];
                Array.Copy(getSnapshotCmd.ReceivedData, 26, snapshotValues[SnapshotVars.State0ForwardPower], 0, 2);

                snapshotValues[SnapshotVars.State0ReflectedPower] = new byte[2];
                Array.Copy(getSnapshotCmd.ReceivedData, 28, snapshotValues[SnapshotVars.State0ReflectedPower], 0, 2);

                snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
                Array.Copy(getSnapshotCmd.ReceivedData, 30, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);

                snapshotValues[SnapshotVars.State0Setpoint] = new byte[4];
                Array.Copy(getSnapshotCmd.ReceivedData, 32, snapshotValues[SnapshotVars.State0Setpoint], 0, 4);

                snapshotValues[SnapshotVars.State0RealImpedance] = new byte[4];
                Array.Copy(getSnapshotCmd.ReceivedData, 36, snapshotValues[SnapshotVars.State0RealImpedance], 0, 4);

                snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[4];
                Array.Copy(getSnapshotCmd.ReceivedData, 40, snapshotValues[SnapshotVars.State0ReactiveImpedance], 0, 4);

                snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
                Array.Copy(getSnapshotCmd.ReceivedData, 44, snapshotValues[SnapshotVars.State0Frequency], 0, 4);

                snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
                Array.Copy(getSnapshotCmd.ReceivedData, 48, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);
                State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];

                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(getSnapshotCmd.ReceivedData, 50, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);

                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // Uses the same bit-5 derivation as the AE branch. This layout has no
                // ControlLoopStatus entry, so a key left by an earlier AE-mode call stays in the
                // dictionary unchanged.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 1);

                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                // In this layout ControlMode directly follows ProcessStatus, at byte 54.
                Array.Copy(getSnapshotCmd.ReceivedData, 54, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                snapshotValues[SnapshotVars.Full] = new byte[getSnapshotCmd.ReceivedDataLength];
                Array.Copy(getSnapshotCmd.ReceivedData, snapshotValues[SnapshotVars.Full], getSnapshotCmd.ReceivedDataLength);

                return 0;
            }
        }

        // Command 220 with two zero words returns a block of 32-bit counters. The array length is
        // the reply length divided by four, so a 14-byte reply gives 3 values and ignores the last
        // 2 bytes.
        public virtual int GetSystemStatistics(ref uint[] stats)
        {

            AEBusCmdData cmd = new AEBusCmdData(220);
            cmd.WriteUShort(0);
            cmd.WriteUShort(0);
            int ret = Comm.Execute(cmd);
            if (ret != AEBusCommAPIResponseCode.OK)
                return ret;

            stats = new uint[cmd.ReceivedDataLength / 4];

            for (int i = 0; i < stats.Length; i++)
            {
                stats[i] = BitConverter.ToUInt32(cmd.ReceivedData, i * 4);
            }

            return ret;


        }




        // Collects fault statistics one page at a time, using command 220 with first word 1 and
        // the page index as the second word. The results go into a new list that is assigned to
        // faultStats at the start. Each reply carries the last page index in bytes 2-3 and the
        // record count in bytes 4-5, followed by 6-byte records of a 16-bit code and then a 32-bit
        // value.
        public virtual int GetFaultStats(ref List<Tuple<ushort, uint>> faultStats)
        {

            faultStats = new List<Tuple<ushort, uint>>();

            ushort index = 0, maxpage = 0, count = 0;
            int cmdpos = 0, ret = 0;
            // The do-while requests page 0 before maxpage is known. maxpage is re-read from every
            // reply, so with maxpage 2, pages 0, 1 and 2 are fetched.
            do
            {
                AEBusCmdData cmd = new AEBusCmdData(220);
                cmd.WriteUShort(1);
                cmd.WriteUShort(index);

                ret = Comm.Execute(cmd);
                // Returning here leaves the pages already read in faultStats, because the list was
                // assigned to the ref parameter before the loop.
                if (ret != AEBusCommAPIResponseCode.OK)
                    return ret;

                maxpage = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                count = BitConverter.ToUInt16(cmd.ReceivedData, 4);

                for (int i = 0; i < count; i++)
                {
                    // Records start after a 6-byte header, so record i sits at (i + 1) * 6. With
                    // count 2, the codes are read at offsets 6 and 12 and the values at 8 and 14.
                    cmdpos = (i + 1) * 6;
                    faultStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(cmd.ReceivedData, cmdpos), BitConverter.ToUInt32(cmd.ReceivedData, cmdpos + 2)));
                }

                index++;
            }
            while (index <= maxpage);

            return ret;

        }




        // Uses the same paging scheme and record layout as GetFaultStats, selected by first word
        // 2. That method describes the header and offsets, including partial results being left in
        // the list on a failed page.
        public virtual int GetWarningStats(ref List<Tuple<ushort, uint>> warningStats)
        {

            warningStats = new List<Tuple<ushort, uint>>();

            ushort index = 0, maxpage = 0, count = 0;
            int cmdpos = 0, ret = 0;
            do
            {
                AEBusCmdData cmd = new AEBusCmdData(220);
                cmd.WriteUShort(2);
                cmd.WriteUShort(index);

                ret = Comm.Execute(cmd);
                if (ret != AEBusCommAPIResponseCode.OK)
                    return ret;

                maxpage = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                count = BitConverter.ToUInt16(cmd.ReceivedData, 4);

                for (int i = 0; i < count; i++)
                {
                    cmdpos = (i + 1) * 6;
                    warningStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(cmd.ReceivedData, cmdpos), BitConverter.ToUInt32(cmd.ReceivedData, cmdpos + 2)));
                }

                index++;
            }
            while (index <= maxpage);

            return ret;

        }

        // Command 220 with first word 3 returns the highest coldplate temperature and when it was
        // recorded. The temperature is a signed 32-bit value at offset 0 and is passed back
        // without scaling.
        public virtual int GetMaximumColdplateTemperatureStats(ref int MaxTemp,
            ref int Year, ref int Month, ref int Day,
            ref int Hour, ref int Minute, ref int Second, ref int Milli)
        {

            AEBusCmdData cmd = new AEBusCmdData(220);
            cmd.WriteUShort(3);
            cmd.WriteUShort(0);

            int ret = Comm.Execute(cmd);
            if (ret != AEBusCommAPIResponseCode.OK)
                return ret;

            MaxTemp = BitConverter.ToInt32(cmd.ReceivedData, 0);

            // The timestamp occupies bytes 4 to 11 in reverse order, and each byte goes through
            // ByteTools.BCDByteToInt. The layout is year at 11, month at 10, day at 9, hour at 7,
            // minute at 6, second at 5, and byte 4 as the sub-second part. Byte 8 is not read, and
            // Year is returned as decoded, with no century added.
            Year = ByteTools.BCDByteToInt(cmd.ReceivedData[11]);
            Month = ByteTools.BCDByteToInt(cmd.ReceivedData[10]);
            Day = ByteTools.BCDByteToInt(cmd.ReceivedData[9]);

            Hour = ByteTools.BCDByteToInt(cmd.ReceivedData[7]);
            Minute = ByteTools.BCDByteToInt(cmd.ReceivedData[6]);
            Second = ByteTools.BCDByteToInt(cmd.ReceivedData[5]);
            // The sub-second value is multiplied by 10 to give milliseconds, so a decoded 37
            // becomes 370.
            Milli = ByteTools.BCDByteToInt(cmd.ReceivedData[4]) * 10;

            return ret;

        }




        // Returns a statistic's description, asking the device only the first time an index is
        // seen and caching the result in systemStatisticsDescriptions.
        public virtual int GetSystemStatisticsDefinition(byte index, ref string description)
        {

            if (systemStatisticsDescriptions.ContainsKey(index))
            {
                description = systemStatisticsDescriptions[index];
                return 0;
            }
            else
            {
                // Sends the same first-word-4 request as GetIndividualSystemStatistic, whose reply
                // has an 8-byte header before the text.
                AEBusCmdData cmd = new AEBusCmdData(220);
                cmd.WriteUShort(4);
                cmd.WriteUShort(index);

                int ret = Comm.Execute(cmd);
                if (ret != AEBusCommAPIResponseCode.OK)
                    return ret;

                description = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);
                // Cutting the first eight characters removes that header and leaves the text. The
                // reply was already decoded with Encoding.Default, so the cut counts characters,
                // not bytes.
                description = description.Substring(8);

                // Only successful lookups are cached. A failed command returns before this line,
                // so the next call for that index asks the device again.
                systemStatisticsDescriptions[index] = description;

                return ret;
            }

        }



        // Sends first word 4 and the index. The reply is laid out as bytes 2-3 for the last index,
        // bytes 4-7 for the value, and the remaining bytes for the description text; bytes 0-1 are
        // not read.
        public virtual int GetIndividualSystemStatistic(ushort index, ref ushort lastIndex, ref uint value, ref string description)
        {

            AEBusCmdData cmd = new AEBusCmdData(220);
            cmd.WriteUShort(4);
            cmd.WriteUShort(index);

            int ret = Comm.Execute(cmd);
            if (ret != AEBusCommAPIResponseCode.OK)
                return ret;

            // A reply shorter than the 8-byte header makes the method return -1 with the ref
            // values untouched, instead of reading past the data.
            if (cmd.ReceivedDataLength < 8)
                return -1;

            lastIndex = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            value = BitConverter.ToUInt32(cmd.ReceivedData, 4);
            description = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 8, cmd.ReceivedDataLength - 8);

            return ret;
        }


        // Sends the same first-word-4 request with index 1. It reads only bytes 2-3, the position
        // GetIndividualSystemStatistic reports as the last index, and returns that as the count.
        public virtual int GetSystemStatisticsCount(ref ushort StatisticsCount) { 

            AEBusCmdData cmd = new AEBusCmdData(220);
            cmd.WriteUShort(4);
            cmd.WriteUShort(1);

            int ret = Comm.Execute(cmd);
            if (ret != AEBusCommAPIResponseCode.OK)
                return ret;

            StatisticsCount = BitConverter.ToUInt16(cmd.ReceivedData, 2);

            return ret;
        }

        // Command 223 with request byte 1 returns the fault code list. Parsing matches
        // GetMaskedFaultCodeList: the list is cleared first and only whole 16-bit words are read,
        // so an odd final byte is dropped.
        public virtual int GetFaultCodeList(ref List<ushort> faultList)
        {
            faultList.Clear();

            AEBusCmdData cmd = new AEBusCmdData(223);
            cmd.WriteByte(1);
            int ret = Comm.Execute(cmd);
            if (ret != AEBusCommAPIResponseCode.OK)
                return ret;

            for (int i = 0; i < cmd.ReceivedDataLength - 1; i += 2)
            {
                faultList.Add(BitConverter.ToUInt16(cmd.ReceivedData, i));
            }

            return ret;
        }
    }
}
