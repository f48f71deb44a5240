/*
 * Reads technical and snapshot data from the generator over the AE bus. Each getter builds an
 * AEBusCmdData request from a command byte (the 0xCF requests are told apart by SubCommand),
 * appends its arguments as 16-bit words or bytes, runs it through Comm.Execute and decodes fields
 * from ReceivedData at fixed offsets. A nonzero Execute result is returned at once, so ref and out
 * values hold only what was set before the call. GetSnapshot picks its request and reply layout
 * from AppStatus.VFP_MODE, copies each field into the caller's dictionary and also updates the
 * device's RegulationMode and State0RegulationMode. The fault and warning statistics getters page
 * through lists by repeating the 0xDC request until the reported last page has been read.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using System.Numerics;
using System.Windows.Forms;
using VFP.Lib;
using VFP.Tools;
using System.Timers;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.DataLogging;
using VFP.Forms.Statistics;
using VFP.Forms.Monitor;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.FastDAQ;
using VFP.Forms.ResetStatistics;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;
using VFP.Forms.Technical.PerformanceMonitor;

namespace VFP.Devices
{
    internal partial class Device_7434729_A00 : AEDevice, IPowerOnOff, IControlMode, IRegulationModeMultiLevelPulsing, VFP.Forms.Main.Input.IRegulationMode, ISetpointDualLevelPulsing, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo,
                                          IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, VFP.Forms.Main.IBasicViewDualPulsing, VFP.Forms.Main.IBasicViewStandard, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic,
                                          ITuningParametersDualLevelPulsing, IGammaThresholdModeMultiLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, ISweepAutoFrequency, IFrequencySkip, IFrequencyTuningMode,
                                          IFrequencyTuningMaskTimeMultiLevelPulsing, IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, ITuningDelayEvent, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
                                          IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseMeasurementDelays, ISweepParametersMultiLevelPulsing, IPulsingRamp, IPulsingCapabilities, IPulseWarningFaultStatus, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing,
                                           IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode,
                                          IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, ISerialPort, INetwork, IRecipe, VFP.Forms.Configuration.IEditRecipeDualPulsingFinalOutput, VFP.Forms.Configuration.IEditRecipeDualPulsing, VFP.Forms.Configuration.IEditRecipe,
                                          IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, ICexControl, IRealTimeClock, IReflectedPowerTimer, IAutoStabilityExtended, IAutoStability, IDualPulsingParamConsolidated, IWatchdog, IIMDControl,
                                          IPINReadOnly, IPINEdit, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, ILEDPanel, IACLine3Phase, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration,
                                          IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl,
                                          IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditorDualPulsing, IDCSectionFPGA, IControlLoopGain, IThermistorDCRFColdplateHeatedAmbient, IAirFlowCFM, IThermistorDeltaTemperature,
                                          IThermistorResistanceCorrection, IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IEEPROMDigitalSignature, IEEPROM,
                                          ILogging, ISmithChart, ICustomerInternalDataLogging, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IMonitor, IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, ISweepLogWithPSync, ISweepLog, ITuningLog, IFastDAQ, IResetStatistics, IAutoRun, IEasyButton
    {
        #region SCPI IMPLEMENTATION FUNCTIONS

        // Sends the thermistor source and index as two 16-bit words under subcommand 0x20 and
        // reads the first two reply bytes back as a signed correction; on a failed Execute the
        // caller's ResistanceCorrection is left unchanged.
        public virtual int GetThermistorResistanceCorrection(UInt16 Source, UInt16 Thermistor, ref short ResistanceCorrection)
        {
            AEBusCmdData vCmd = new AEBusCmdData(0xCF);
            vCmd.SubCommand = 0x20;
            vCmd.WriteUShort(Source);
            vCmd.WriteUShort(Thermistor);

            // Execute fills ReceivedData; any nonzero code is passed straight back before the
            // reply is touched, so no decoding runs after a failed exchange.
            int retVal = Comm.Execute(vCmd);
            if (retVal != 0)
                return retVal;

            ResistanceCorrection = BitConverter.ToInt16(vCmd.ReceivedData, 0);

            return retVal;
        }

        // Reads a 32-bit signed raw value for one source and scales it to a float.
        public virtual int GetThermistorDeltaTemperature(UInt16 Source, ref float ThermistorDeltaTemperature)
        {
            AEBusCmdData vCmd = new AEBusCmdData(0xCF);
            vCmd.SubCommand = 0x21;
            vCmd.WriteUShort(Source);

            int retVal = Comm.Execute(vCmd);
            if (retVal != 0)
                return retVal;

            // The Int32 is converted to float on assignment, so the two scaling steps below work
            // in floating point rather than integer division.
            ThermistorDeltaTemperature = BitConverter.ToInt32(vCmd.ReceivedData, 0);
            ThermistorDeltaTemperature = (ThermistorDeltaTemperature / 65536); //to account for 16 bits
            // Net effect of both steps is raw × 256 / 65536, that is raw / 256: a raw value of 512
            // becomes 512 / 65536 = 0.0078125, then × 256 = 2.0, so the low 8 bits of the word act
            // as the fraction.
            ThermistorDeltaTemperature = (ThermistorDeltaTemperature * System.Convert.ToSingle(Math.Pow(2, 8))); //left shift 8 bits for the 8-bit fractional value

            return retVal;
        }

        // The whole reply, from offset 0 over ReceivedDataLength bytes, is handed to
        // ByteTools.ByteArrayToFixedPoint with the arguments 14 and 2, and the result is narrowed
        // to float.
        public virtual int GetDCVoltageOffset(UInt16 Source, ref float OffsetValue)
        {
            AEBusCmdData vCmd = new AEBusCmdData(0xCF);
            vCmd.SubCommand = 0x22;
            vCmd.WriteUShort(Source);

            int retVal = Comm.Execute(vCmd);
            if (retVal != 0)
                return retVal;

            OffsetValue = (float)ByteTools.ByteArrayToFixedPoint(vCmd.ReceivedData, 0, vCmd.ReceivedDataLength, 14, 2);

            return retVal;
        }

        // Same request shape and decoding as GetDCVoltageOffset, differing only in subcommand
        // 0x23, so a change to the fixed-point arguments there should be matched here.
        public virtual int GetDCCurrentOffset(UInt16 Source, ref float OffsetValue)
        {
            AEBusCmdData vCmd = new AEBusCmdData(0xCF);
            vCmd.SubCommand = 0x23;
            vCmd.WriteUShort(Source);

            int retVal = Comm.Execute(vCmd);
            if (retVal != 0)
                return retVal;

            OffsetValue = (float)ByteTools.ByteArrayToFixedPoint(vCmd.ReceivedData, 0, vCmd.ReceivedDataLength, 14, 2);

            return retVal;
        }

        // Reads one 16-bit register: fpgaSelection is written first and offset second, and the
        // value comes back in the first two reply bytes.
        public virtual int GetDCSectionFPGARegister(UInt16 fpgaSelection, UInt16 offset, ref UInt16 value)
        {
            AEBusCmdData vCmd = new AEBusCmdData(0xCF);
            vCmd.SubCommand = 0x27;
            vCmd.WriteUShort(fpgaSelection);
            vCmd.WriteUShort(offset);

            int retVal = Comm.Execute(vCmd);
            if (retVal != 0)
                return retVal;

            value = BitConverter.ToUInt16(vCmd.ReceivedData, 0);

            return retVal;
        }

        // Sends a single zero word as the argument and returns the first 16-bit word of the reply
        // as the raw status.
        public virtual int GetNonVolatileFaultStatus(ref UInt16 status)
        {
            AEBusCmdData vCmd = new AEBusCmdData(0xCF);
            vCmd.SubCommand = 0x30;
            vCmd.WriteUShort(0);

            int retVal = Comm.Execute(vCmd);
            if (retVal != 0)
                return retVal;

            status = BitConverter.ToUInt16(vCmd.ReceivedData, 0);

            return retVal;
        }

        // Both readings come back in one reply: the word at byte 0 is detector1 and the word at
        // byte 2 is detector2; neither is assigned if Execute fails.
        public virtual int GetSmokeDetectorValues(ref UInt16 detector1, ref UInt16 detector2)
        {
            AEBusCmdData vCmd = new AEBusCmdData(0xCF);
            vCmd.SubCommand = 0x31;
            vCmd.WriteUShort(0);

            int retVal = Comm.Execute(vCmd);
            if (retVal != 0)
                return retVal;

            detector1 = BitConverter.ToUInt16(vCmd.ReceivedData, 0);
            detector2 = BitConverter.ToUInt16(vCmd.ReceivedData, 2);

            return retVal;
        }

        // Takes the source as the only argument and returns the first reply word as it arrives,
        // with no scaling.
        public virtual int GetCEXOutputAmplitudeScaleFactor(UInt16 source, ref UInt16 scaleFactor)
        {
            AEBusCmdData vCmd = new AEBusCmdData(0xCF);
            vCmd.SubCommand = 0x32;
            vCmd.WriteUShort(source);

            int retVal = Comm.Execute(vCmd);
            if (retVal != 0)
                return retVal;

            scaleFactor = BitConverter.ToUInt16(vCmd.ReceivedData, 0);

            return retVal;
        }

        // The request carries three words, the source followed by the two zero placeholders below;
        // only the first reply word is decoded.
        public virtual int GetCEXOutputPhaseCalibrationValue(UInt16 source, ref UInt16 value)
        {
            AEBusCmdData vCmd = new AEBusCmdData(0xCF);
            vCmd.SubCommand = 0x33;
            vCmd.WriteUShort(source);
            // add dummy writes to account
            // for the Scale Factor and the Offset
            vCmd.WriteUShort(0);
            vCmd.WriteUShort(0);

            int retVal = Comm.Execute(vCmd);
            if (retVal != 0)
                return retVal;

            value = BitConverter.ToUInt16(vCmd.ReceivedData, 0);

            return retVal;
        }

        // The delay is a full 32-bit value taken from reply bytes 0 to 3, with no unit conversion
        // applied here.
        public virtual int GetActualMeasurementDelayTime(ref UInt32 delay)
        {
            AEBusCmdData vCmd = new AEBusCmdData(0xCF);
            vCmd.SubCommand = 0x34;
            vCmd.WriteUShort(0);

            int retVal = Comm.Execute(vCmd);
            if (retVal != 0)
                return retVal;

            delay = BitConverter.ToUInt32(vCmd.ReceivedData, 0);

            return retVal;
        }

        // Returns the raw 16-bit DC power word from reply bytes 0 and 1; any scaling to physical
        // units is left to the caller.
        public virtual int GetDCPower(ref UInt16 power)
        {
            AEBusCmdData vCmd = new AEBusCmdData(0xCF);
            vCmd.SubCommand = 0x44;
            vCmd.WriteUShort(0);

            int retVal = Comm.Execute(vCmd);
            if (retVal != 0)
                return retVal;

            power = BitConverter.ToUInt16(vCmd.ReceivedData, 0);

            return retVal;
        }

        // Subcommand 0xF9 with a zero argument; the first reply word is returned as the mode.
        public virtual int GetCalibrationMode(ref UInt16 mode)
        {
            AEBusCmdData vCmd = new AEBusCmdData(0xCF);
            vCmd.SubCommand = 0xF9;
            vCmd.WriteUShort(0);

            int retVal = Comm.Execute(vCmd);
            if (retVal != 0)
                return retVal;

            mode = BitConverter.ToUInt16(vCmd.ReceivedData, 0);

            return retVal;
        }

        // Uses command 0xD0 without a subcommand, sending source and matrix as single bytes. The
        // reply holds eight signed 16-bit values packed back to back: the four real terms K11,
        // K12, K21, K22 at bytes 0 to 7, then the four reactive terms in the same order at bytes 8
        // to 15.
        public virtual int GetMeasurementCorrectionFactors(byte source, byte matrix,
                                                          ref short realK11, ref short realK12, ref short realK21, ref short realK22,
                                                          ref short reacK11, ref short reacK12, ref short reacK21, ref short reacK22)
        {
            AEBusCmdData vCmd = new AEBusCmdData(0xD0);
            vCmd.WriteByte(source);
            vCmd.WriteByte(matrix);

            int retVal = Comm.Execute(vCmd);
            if (retVal != 0)
                return retVal;

            realK11 = BitConverter.ToInt16(vCmd.ReceivedData, 0);
            realK12 = BitConverter.ToInt16(vCmd.ReceivedData, 2);
            realK21 = BitConverter.ToInt16(vCmd.ReceivedData, 4);
            realK22 = BitConverter.ToInt16(vCmd.ReceivedData, 6);
            reacK11 = BitConverter.ToInt16(vCmd.ReceivedData, 8);
            reacK12 = BitConverter.ToInt16(vCmd.ReceivedData, 10);
            reacK21 = BitConverter.ToInt16(vCmd.ReceivedData, 12);
            reacK22 = BitConverter.ToInt16(vCmd.ReceivedData, 14);
            return retVal;
        }

        // Out parameters must be assigned on every path, so they are zeroed first and a failed
        // Execute yields address, rate and interface of 0 alongside the nonzero return.
        public virtual int GetSerialPortParameters(byte serialPort, out byte address, out byte rate, out byte serialInterface)
        {
            address = 0;
            rate = 0;
            serialInterface = 0;

            AEBusCmdData vCmd = new AEBusCmdData(0xD4);
            vCmd.WriteByte(serialPort);

            int retVal = Comm.Execute(vCmd);
            if (retVal != 0)
                return retVal;

            // Each setting is one raw reply byte in the order address, rate, interface; no
            // translation to baud rates or names happens here.
            address = vCmd.ReceivedData[0];
            rate = vCmd.ReceivedData[1];
            serialInterface = vCmd.ReceivedData[2];

            return retVal;
        }

        // Command 0xD6 with a zero byte returns the masked codes as consecutive 16-bit words.
        public virtual int GetMaskedFaultCodeList(ref List<UInt16> faultList)
        {
            AEBusCmdData vCmd = new AEBusCmdData(0xD6);
            vCmd.WriteByte(0);

            // Cleared before Execute, so on failure the caller gets an empty list rather than
            // codes from an earlier call.
            faultList.Clear();
            int retVal = Comm.Execute(vCmd);
            if (retVal != 0)
                return retVal;

            // The bound ReceivedDataLength - 1 leaves two bytes for each read: a 6-byte reply
            // gives offsets 0, 2 and 4, three codes, while a 5-byte reply gives offsets 0 and 2
            // and the trailing odd byte is ignored. An empty reply adds nothing.
            for (int offset = 0; offset < vCmd.ReceivedDataLength - 1; offset += 2)
            {
                faultList.Add(BitConverter.ToUInt16(vCmd.ReceivedData, offset));
            }
            return retVal;
        }

        // Time is created before the request so the out parameter is set even when Execute fails;
        // command 0xD7 takes no arguments.
        public virtual int GetTime(out RTC Time)
        {
            Time = new RTC();
            AEBusCmdData vCmd = new AEBusCmdData(0xD7);

            int retVal = Comm.Execute(vCmd);
            if (retVal != 0)
                return retVal;

            // Seven reply bytes map in order to seconds, minutes, hours, day of week, day, month
            // and year, copied as they arrive with no validation or conversion.
            Time.Seconds = vCmd.ReceivedData[0];
            Time.Minutes = vCmd.ReceivedData[1];
            Time.Hours = vCmd.ReceivedData[2];
            Time.DayOfWeek = vCmd.ReceivedData[3];
            Time.Day = vCmd.ReceivedData[4];
            Time.Month = vCmd.ReceivedData[5];
            Time.Year = vCmd.ReceivedData[6];

            return retVal;
        }

        // Fills the caller's dictionary with byte slices of one snapshot reply keyed by
        // SnapshotVars; each entry gets a new array, so existing entries are replaced, and the
        // dictionary must already exist. Multi-byte fields stay as raw bytes for the caller to
        // decode.
        public override int GetSnapshot(ref Dictionary<SnapshotVars, byte[]> snapshotValues)
        {
            // The ALTEVEL and XT branches read different commands whose replies place the same
            // fields at different offsets, so offsets must not be shared between them.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                AEBusCmdData cmd = new AEBusCmdData(0xDE);
                // A failure returns before any entry is written, so the dictionary keeps its
                // previous contents.
                int result = Comm.Execute(cmd, true);
                if (result != 0)
                {
                    return result;
                }

                // Main-state fields start at byte 0: four 2-byte power and setpoint words at 0 to
                // 7, the two 4-byte impedances and the frequency at 8 to 19, and the regulation
                // mode at 20.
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
                // Besides the dictionary entry, the first of its two bytes is stored in the
                // device's RegulationMode.
                RegulationMode = (byte)snapshotValues[SnapshotVars.RegulationMode][0];
                // Bytes 22 and 23 go to no key; the State0 block begins at 24 and repeats the
                // main-state layout shifted by 24 bytes, ending with its regulation mode at 44.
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
                // As with RegulationMode, only the first byte is kept in State0RegulationMode.
                State0RegulationMode = (byte)snapshotValues[SnapshotVars.State0RegulationMode][0];

                // Process status occupies bytes 46 to 49 and must be stored before OutputOn, which
                // is derived from it.
                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(cmd.ReceivedData, 46, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);

                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // OutputOn is bit 5 of the first status byte: 0x24 shifted right by 5 is 0x01 and
                // the mask keeps 1, while 0x1F gives 0.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);

                // Control loop status is read from bytes 52 and 53, so bytes 50 and 51 are
                // skipped; the control mode is the single byte at 55.
                snapshotValues[SnapshotVars.ControlLoopStatus] = new byte[2];
                Array.Copy(cmd.ReceivedData, 52, snapshotValues[SnapshotVars.ControlLoopStatus], 0, 2);

                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                Array.Copy(cmd.ReceivedData, 55, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                // The whole reply is also stored under Full, sized to ReceivedDataLength so it
                // includes the bytes not split out above.
                snapshotValues[SnapshotVars.Full] = new byte[cmd.ReceivedDataLength];
                Array.Copy(cmd.ReceivedData, snapshotValues[SnapshotVars.Full], cmd.ReceivedDataLength);

                return 0;
            }
            else // VFPMode.XT
            {
                // Specify that we want to see the legacy snapshot
                // command reply, since we will be in AE mode
                AEBusCmdData cmd = new AEBusCmdData(0xDB);
                // The offsets below match only the reply to this argument, so changing 7 means
                // revisiting every Array.Copy in this branch.
                cmd.WriteByte(7);

                int result = Comm.Execute(cmd, true);
                // As in the other branch, a failure returns before the dictionary is touched.
                if (result != 0)
                {
                    return result;
                }

                // Here the main-state fields start at byte 2 rather than 0, and bytes 10 and 11
                // are skipped so the impedances begin at 12; the regulation mode closes this block
                // at 24 and 25.
                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 2, snapshotValues[SnapshotVars.ForwardPower], 0, 2);
                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 4, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);
                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 6, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);
                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                Array.Copy(cmd.ReceivedData, 8, snapshotValues[SnapshotVars.Setpoint], 0, 2);
                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 12, snapshotValues[SnapshotVars.RealImpedance], 0, 4);
                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 16, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);
                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(cmd.ReceivedData, 20, snapshotValues[SnapshotVars.Frequency], 0, 4);
                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(cmd.ReceivedData, 24, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                RegulationMode = (byte)snapshotValues[SnapshotVars.RegulationMode][0];

                // The State0 block follows at 26 with the same field sizes, ending with its
                // regulation mode at 48 and 49.
                snapshotValues[SnapshotVars.State0ForwardPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 26, snapshotValues[SnapshotVars.State0ForwardPower], 0, 2);
                snapshotValues[SnapshotVars.State0ReflectedPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 28, snapshotValues[SnapshotVars.State0ReflectedPower], 0, 2);
                snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 30, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);
                snapshotValues[SnapshotVars.State0Setpoint] = new byte[2];
                Array.Copy(cmd.ReceivedData, 32, snapshotValues[SnapshotVars.State0Setpoint], 0, 2);
                snapshotValues[SnapshotVars.State0RealImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 36, snapshotValues[SnapshotVars.State0RealImpedance], 0, 4);
                snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 40, snapshotValues[SnapshotVars.State0ReactiveImpedance], 0, 4);
                snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
                Array.Copy(cmd.ReceivedData, 44, snapshotValues[SnapshotVars.State0Frequency], 0, 4);
                snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
                Array.Copy(cmd.ReceivedData, 48, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);
                State0RegulationMode = (byte)snapshotValues[SnapshotVars.State0RegulationMode][0];

                // Process status spans bytes 50 to 53, directly after the State0 block with no
                // gap.
                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(cmd.ReceivedData, 50, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);

                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // As in the ALTEVEL branch, output-on is bit 5 of the first process status byte.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);

                // No ControlLoopStatus entry is written in this branch, so any value already under
                // that key stays as it was; the control mode is the byte at 54 here, not 55.
                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                Array.Copy(cmd.ReceivedData, 54, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                // Full again receives the entire reply.
                snapshotValues[SnapshotVars.Full] = new byte[cmd.ReceivedDataLength];
                Array.Copy(cmd.ReceivedData, snapshotValues[SnapshotVars.Full], cmd.ReceivedDataLength);

                return 0;
            }
        }

        // Sends two zero words to command 0xDC and unpacks the reply into consecutive 32-bit
        // counters.
        public virtual int GetSystemStatistics(ref uint[] stats)
        {
            AEBusCmdData vCmd = new AEBusCmdData(0xDC);
            vCmd.WriteUShort(0);
            vCmd.WriteUShort(0);

            int result = Comm.Execute(vCmd);
            if (result != 0)
            {
                return result;
            }

            // Integer division drops a partial trailing entry: a 10-byte reply yields two counters
            // from bytes 0 to 7 and ignores the last two bytes. The array is replaced only after a
            // successful Execute, so on failure the caller's array is unchanged.
            stats = new uint[vCmd.ReceivedDataLength / 4];

            for (int i = 0; i < stats.Length; i++)
            {
                stats[i] = BitConverter.ToUInt32(vCmd.ReceivedData, (i * 4));
            }

            return result;
        }

        // Collects code and count pairs across pages: each 0xDC request carries selector 1 and the
        // page index, and the reply reports the last page index and how many entries the current
        // page holds.
        public virtual int GetFaultStats(ref List<Tuple<ushort, uint>> faultStats)
        {
            // The list is replaced up front, so a failure partway through returns the pairs
            // gathered from earlier pages along with the error code.
            faultStats = new List<Tuple<ushort, uint>>();
            ushort listCount = 0;
            ushort faultCount = 0;
            ushort listIterationCount = 0;
            int offset = 0;
            int result = 0;

            do
            {
                AEBusCmdData vCmd = new AEBusCmdData(0xDC);
                vCmd.WriteUShort(1);
                vCmd.WriteUShort(listIterationCount);

                result = Comm.Execute(vCmd);
                if (result != 0)
                {
                    return result;
                }

                // Bytes 2 and 3 give the last page index and bytes 4 and 5 the entry count on this
                // page; listCount is re-read on every page, so the last reply decides when the
                // loop stops.
                listCount = BitConverter.ToUInt16(vCmd.ReceivedData, 2);
                faultCount = BitConverter.ToUInt16(vCmd.ReceivedData, 4);

                for (int i = 0; i < faultCount; i++)
                {
                    // Entries are 6 bytes each starting at byte 6, a 16-bit code then a 32-bit
                    // count: entry 0 reads bytes 6 to 11, entry 1 bytes 12 to 17.
                    offset = (i + 1) * 6;
                    faultStats.Add(
                         new Tuple<ushort, uint>(
                             BitConverter.ToUInt16(vCmd.ReceivedData, offset),
                             BitConverter.ToUInt32(vCmd.ReceivedData, offset + 2)
                         )
                    );
                }

                // The loop repeats while the next index is at most listCount, so pages 0 through
                // listCount are all fetched: listCount 2 means three requests for pages 0, 1 and
                // 2, and listCount 0 means one.
                listIterationCount++;
            } while (listIterationCount <= listCount);

            return result;
        }

        // Same paging and entry layout as GetFaultStats, with selector 2 in place of 1 in each
        // request.
        public virtual int GetWarningStats(ref List<Tuple<ushort, uint>> warningStats)
        {
            // Replaced up front, so an error on a later page still leaves the warnings collected
            // so far in the caller's list.
            warningStats = new List<Tuple<ushort, uint>>();
            ushort listCount = 0;
            ushort warningCount = 0;
            ushort listIterationCount = 0;
            int offset = 0;
            int result = 0;

            do
            {
                AEBusCmdData vCmd = new AEBusCmdData(0xDC);
                vCmd.WriteUShort(2);
                vCmd.WriteUShort(listIterationCount);

                result = Comm.Execute(vCmd);
                if (result != 0)
                {
                    return result;
                }

                // Page header is read the same way: last page index at byte 2, entries on this
                // page at byte 4.
                listCount = BitConverter.ToUInt16(vCmd.ReceivedData, 2);
                warningCount = BitConverter.ToUInt16(vCmd.ReceivedData, 4);

                for (int i = 0; i < warningCount; i++)
                {
                    offset = (i + 1) * 6;
                    warningStats.Add(
                         new Tuple<ushort, uint>(
                             BitConverter.ToUInt16(vCmd.ReceivedData, offset),
                             BitConverter.ToUInt32(vCmd.ReceivedData, offset + 2)
                         )
                    );
                }

                // Continues through page listCount inclusive, as in GetFaultStats.
                listIterationCount++;
            } while (listIterationCount <= listCount);

            return result;
        }

        #endregion
    }
}
