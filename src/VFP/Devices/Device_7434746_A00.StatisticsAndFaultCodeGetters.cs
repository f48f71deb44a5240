/*
 * Reads live readings, statistics, fault and warning codes, the PIN string and the coldplate
 * temperature from the device by sending AE bus commands through Comm.Execute and decoding the raw
 * response bytes. Each method builds a fresh AEBusCmdData, writes its parameter bytes or words,
 * executes it, and returns the nonzero Execute code as soon as it appears; otherwise it returns 0.
 * Most statistics calls share command 220: the first written word picks the kind of data (0 to 4)
 * and the second picks a page or an index. GetSnapshot also updates the RegulationMode and
 * State0RegulationMode members, and GetSystemStatisticsDefinition keeps the descriptions it reads
 * in systemStatisticsDescriptions.
 */
using System;
using System.Collections.Generic;
using VFP.Lib;
using VFP.Tools;
using AECommLibrary;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;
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
using VFP.Forms.TuningLog;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Main;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;

namespace VFP.Devices
{
    internal partial class Device_7434746_A00
        : AEDevice, IPowerOnOff, IControlMode, ISetpointDualLevelPulsing, ISetpoint,
      IRegulationModeMultiLevelPulsing, IRegulationMode, IFrequencyReadoutSingleDualPulsing,
      IPowerReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings,
      IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing,
      IBasicViewStandard, IWatchdog, IPowerLimitsCorrectionCoeff, IPowerLimits, INetwork,
      IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing,
      IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, IFrequencyBasicMemoryAndRampTime,
      IFrequencyBasicAndMemoryMode, ITuningParametersDualLevelPulsing,
      IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing,
      IFrequencyStep, IFrequencyStepGain, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing,
      ISweepParametersMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
      IConfigurableIgnitionMultiLevelPulsing, IContinuousSweep, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
      IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds,
      IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsingSteadyStateThreshold,
      IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IPulsingMode, IPulsingParametersTenthsSimultaneousSend,
      ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseSyncOutputDelay3,
      IPulseSyncOutputDelay1, IPulsingRamp, IPulseWarningErrorThresholdPSyncBurst, IPulseWarningErrorThreshold,
      IPulseWarningFaultStatus, IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2,
      IMeasuredPulsingParameters, IPulseWarningFaultStatusPsyncBurst, IPulseMeasurementDelaysFreqMode,
      IPulsingCapabilities, IPSyncExpectedParameters, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing,
      IPulseModulation, IPulseBoost, IPINReadOnly, IExtendedPINReadOnly,
      ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode,
      ISerialPort, IAutoStabilityExtendedMinusDAC, IAutoStability, IRecipe, IEditRecipeDualPulsingFinalOutput,
      IEditRecipeDualPulsing, IEditRecipe, IIMDControl, IArcConfigurationReflectedPowerThreshold,
      IArcConfiguration, IArcStatus, IArcConfigurationCustomExtendedBeforeFault,
      IArcConfigurationCustomExtended, IArcConfigurationCustom, IArcStatusCumulativeBeforeFault,
      IArcStatusCumulativeOnly, IRealTimeClock, IUserReadbackFilterConfig, IUserCardLowScale,
      IReflectedPowerTimer, ICexControl, IDeviceConfig, IUnlockedFaultLatchState, ISetpointConfigDualPulsingControl,
      IStateControlMethodOverride, IDualPulsingParamConsolidatedState0MaxOnTime, IReflectionCoefficient,
      ISyncTech, ILogging, ISmithChart, IMonitor, ICustomerInternalDataLogging, IStatisticsDisplay,
      IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQThresholdTriggersDebug,
      IFastDAQThresholdTriggers, IFastDAQ, IPINEdit, IExtendedPINEdit, ILoopOperationRFBiasSecondary,
      ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2,
      IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState,
      IMaskedFaultsNV, IRegisterEditorDualPulsing, IUserCardBase, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IOutputLatchData, IInputLatchData,
      IThermistorResistanceCorrection, IThermistorDeltaTemperature, IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter, IThermistorDCRFColdplateHeatedAmbientCombiner, IAirFlowCFM,
      IPerformanceMonitorStatistics, IFanSpeed4SingleCommand, IFanOperation4, ILEDPanel, IDCVoltageOffsetCalibration,
      IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IMeasurementDelayTimeDualPulsing, IEEPROMDigitalSignature, IEEPROM,
      IConfigFile, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent,
      ICommunicationLogging, IDataLogging, IAutoRunDualPulsing, IAutoRun, IEasyButtonConfigFile, IEasyButton
    {
        // Fills the caller's dictionary key by key, giving each key a new array so that no array
        // is shared with an earlier call. It also stores two regulation mode bytes in members of
        // this object. On a failed Execute it returns before any key is written, so the dictionary
        // keeps whatever it held before. The Full key always gets a copy of the whole response, so
        // callers can read bytes that are not split into their own keys.
        public override int GetSnapshot(ref Dictionary<SnapshotVars, byte[]> snapshotValues)
        {
            // ALTEVEL mode reads GET_SNAPSHOT directly. Every other mode reads
            // GET_GENERAL_READINGS with a selector byte, whose fields start two bytes later.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // This request sends no parameter bytes. The response starts with the readings
                // block at offset 0, and a State0 copy of that block starts at offset 24.
                AEBusCmdData aeGetSnapshot = new AEBusCmdData((byte)222/*GET_SNAPSHOT*/);
                // The Execute result is both the early-exit code and the final return value, so a
                // successful call returns 0.
                int snapExecRetVal = Comm.Execute(aeGetSnapshot, true);
                if (snapExecRetVal != 0)
                {
                    return snapExecRetVal;
                }
                // The four power values and the setpoint take two bytes each at offsets 0, 2, 4
                // and 6. Real impedance, reactive impedance and frequency take four bytes each at
                // offsets 8, 12 and 16.
                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                Array.Copy(aeGetSnapshot.ReceivedData, 0, snapshotValues[SnapshotVars.ForwardPower], 0, 2);
                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                Array.Copy(aeGetSnapshot.ReceivedData, 2, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);
                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(aeGetSnapshot.ReceivedData, 4, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);
                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                Array.Copy(aeGetSnapshot.ReceivedData, 6, snapshotValues[SnapshotVars.Setpoint], 0, 2);
                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(aeGetSnapshot.ReceivedData, 8, snapshotValues[SnapshotVars.RealImpedance], 0, 4);
                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(aeGetSnapshot.ReceivedData, 12, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);
                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(aeGetSnapshot.ReceivedData, 16, snapshotValues[SnapshotVars.Frequency], 0, 4);
                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(aeGetSnapshot.ReceivedData, 20, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                // Only the first of the two regulation mode bytes goes into the RegulationMode
                // member; the second byte is kept only in the dictionary. Bytes 22 and 23 of the
                // response are not read in this layout.
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];
                // The State0 fields repeat the layout of the main block, shifted by 24 bytes. For
                // example, forward power moves from 0 to 24 and frequency moves from 16 to 40.
                snapshotValues[SnapshotVars.State0ForwardPower] = new byte[2];
                Array.Copy(aeGetSnapshot.ReceivedData, 24, snapshotValues[SnapshotVars.State0ForwardPower], 0, 2);
                snapshotValues[SnapshotVars.State0ReflectedPower] = new byte[2];
                Array.Copy(aeGetSnapshot.ReceivedData, 26, snapshotValues[SnapshotVars.State0ReflectedPower], 0, 2);
                snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
                Array.Copy(aeGetSnapshot.ReceivedData, 28, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);
                snapshotValues[SnapshotVars.State0Setpoint] = new byte[2];
                Array.Copy(aeGetSnapshot.ReceivedData, 30, snapshotValues[SnapshotVars.State0Setpoint], 0, 2);
                snapshotValues[SnapshotVars.State0RealImpedance] = new byte[4];
                Array.Copy(aeGetSnapshot.ReceivedData, 32, snapshotValues[SnapshotVars.State0RealImpedance], 0, 4);
                snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[4];
                Array.Copy(aeGetSnapshot.ReceivedData, 36, snapshotValues[SnapshotVars.State0ReactiveImpedance], 0, 4);
                snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
                Array.Copy(aeGetSnapshot.ReceivedData, 40, snapshotValues[SnapshotVars.State0Frequency], 0, 4);
                snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
                Array.Copy(aeGetSnapshot.ReceivedData, 44, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);
                State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];
                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                // Process status takes four bytes at offsets 46 to 49. Bytes 50 and 51, and byte
                // 54, are not extracted into any key.
                Array.Copy(aeGetSnapshot.ReceivedData, 46, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);
                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // OutputOn is bit 5 of the first process status byte. For example, 0x25 shifted
                // right by 5 gives 1 and 0x1F gives 0, so the stored value is always 0 or 1.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);
                snapshotValues[SnapshotVars.ControlLoopStatus] = new byte[2];
                // ControlLoopStatus is two bytes at 52 and 53, and ControlMode is the single byte
                // at 55.
                Array.Copy(aeGetSnapshot.ReceivedData, 52, snapshotValues[SnapshotVars.ControlLoopStatus], 0, 2);
                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                Array.Copy(aeGetSnapshot.ReceivedData, 55, snapshotValues[SnapshotVars.ControlMode], 0, 1);
                // ReceivedDataLength, not the size of the ReceivedData buffer, sets the length of
                // the copy, so Full holds exactly the bytes the device returned.
                snapshotValues[SnapshotVars.Full] = new byte[aeGetSnapshot.ReceivedDataLength];
                Array.Copy(aeGetSnapshot.ReceivedData, snapshotValues[SnapshotVars.Full], aeGetSnapshot.ReceivedDataLength);
                return snapExecRetVal;
            }
            else
            {
                AEBusCmdData aeGetSnapshot = new AEBusCmdData((byte)219/*GET_GENERAL_READINGS*/);
                // The parameter byte 7 picks the response whose layout the offsets below decode.
                // Changing it would make every offset in this branch wrong.
                aeGetSnapshot.WriteByte(7);
                // As in the other branch, a nonzero result returns before any key or member is
                // changed.
                int snapExecRetVal = Comm.Execute(aeGetSnapshot, true);
                if (snapExecRetVal != 0)
                {
                    return snapExecRetVal;
                }
                // Every field here sits at the ALTEVEL-branch offset plus 2 up to the regulation
                // mode, with bytes 10..11 skipped. Forward power is at 2, so the impedance fields
                // start at 12 instead of 8.
                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                Array.Copy(aeGetSnapshot.ReceivedData, 2, snapshotValues[SnapshotVars.ForwardPower], 0, 2);
                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                Array.Copy(aeGetSnapshot.ReceivedData, 4, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);
                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(aeGetSnapshot.ReceivedData, 6, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);
                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                Array.Copy(aeGetSnapshot.ReceivedData, 8, snapshotValues[SnapshotVars.Setpoint], 0, 2);
                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(aeGetSnapshot.ReceivedData, 12, snapshotValues[SnapshotVars.RealImpedance], 0, 4);
                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(aeGetSnapshot.ReceivedData, 16, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);
                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(aeGetSnapshot.ReceivedData, 20, snapshotValues[SnapshotVars.Frequency], 0, 4);
                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(aeGetSnapshot.ReceivedData, 24, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                // As above, only the first byte of the regulation mode is copied into the member.
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];
                // In this layout the State0 block starts at 26 and process status ends at 53. No
                // ControlLoopStatus key is written in this branch, so a stale value from an
                // earlier ALTEVEL-mode call can remain in the dictionary.
                snapshotValues[SnapshotVars.State0ForwardPower] = new byte[2];
                // Here the State0 block sits 24 bytes after the matching main-block field. For
                // example, forward power goes from 2 to 26, real impedance from 12 to 36 and
                // regulation mode from 24 to 48.
                Array.Copy(aeGetSnapshot.ReceivedData, 26, snapshotValues[SnapshotVars.State0ForwardPower], 0, 2);
                snapshotValues[SnapshotVars.State0ReflectedPower] = new byte[2];
                Array.Copy(aeGetSnapshot.ReceivedData, 28, snapshotValues[SnapshotVars.State0ReflectedPower], 0, 2);
                snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
                Array.Copy(aeGetSnapshot.ReceivedData, 30, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);
                snapshotValues[SnapshotVars.State0Setpoint] = new byte[2];
                Array.Copy(aeGetSnapshot.ReceivedData, 32, snapshotValues[SnapshotVars.State0Setpoint], 0, 2);
                snapshotValues[SnapshotVars.State0RealImpedance] = new byte[4];
                Array.Copy(aeGetSnapshot.ReceivedData, 36, snapshotValues[SnapshotVars.State0RealImpedance], 0, 4);
                snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[4];
                Array.Copy(aeGetSnapshot.ReceivedData, 40, snapshotValues[SnapshotVars.State0ReactiveImpedance], 0, 4);
                snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
                Array.Copy(aeGetSnapshot.ReceivedData, 44, snapshotValues[SnapshotVars.State0Frequency], 0, 4);
                snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
                Array.Copy(aeGetSnapshot.ReceivedData, 48, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);
                State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];
                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                // Process status takes offsets 50 to 53, and ControlMode follows directly at 54
                // with no gap, unlike the layout in the other branch.
                Array.Copy(aeGetSnapshot.ReceivedData, 50, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);
                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // This uses the same bit 5 rule as the other branch, so OutputOn means the same
                // thing in both modes.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);
                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                Array.Copy(aeGetSnapshot.ReceivedData, 54, snapshotValues[SnapshotVars.ControlMode], 0, 1);
                // Full again holds the complete raw response, here including the two leading bytes
                // that come before forward power.
                snapshotValues[SnapshotVars.Full] = new byte[aeGetSnapshot.ReceivedDataLength];
                Array.Copy(aeGetSnapshot.ReceivedData, snapshotValues[SnapshotVars.Full], aeGetSnapshot.ReceivedDataLength);
                return snapExecRetVal;
            }
        }
        // Sends kind 0 with a second word of 0 and turns the response into an array of 32-bit
        // counters, replacing the caller's array. BitConverter reads each value in the host's byte
        // order.
        public virtual int GetSystemStatistics(ref uint[] stats)
        {
            AEBusCmdData aeGetSystemStatistics = new AEBusCmdData((byte)220/*GET_SYSTEM_STATISTICS*/);
            aeGetSystemStatistics.WriteUShort(0);
            aeGetSystemStatistics.WriteUShort(0);
            int execRetVal = Comm.Execute(aeGetSystemStatistics, true);
            if (execRetVal != 0) return execRetVal;
            // Integer division drops any trailing bytes. For example, a 22-byte response gives 5
            // counters read from offsets 0, 4, 8, 12 and 16, and bytes 20 and 21 are ignored. An
            // empty response gives an empty array.
            stats = new uint[aeGetSystemStatistics.ReceivedDataLength / 4];
            for (int i = 0; i < stats.Length; i++)
                stats[i] = BitConverter.ToUInt32(aeGetSystemStatistics.ReceivedData, i * 4);
            return execRetVal;
        }

        // Collects (code, count) pairs by asking for page after page with kind 1. It keeps asking
        // until the page number passes the total the device reports.
        public virtual int GetFaultStats(ref List<Tuple<ushort, uint>> faultStats)
        {
            // The caller's list is replaced before the first request. A failure on any page
            // returns at once and leaves the list holding only the pairs from earlier pages.
            faultStats = new List<Tuple<ushort, uint>>();
            ushort currRequest = 0, faultTotal = 0, faultNum = 0;
            int offset = 0, execRetVal = 0;
            do
            {
                AEBusCmdData aeGetSystemStatistics = new AEBusCmdData((byte)220/*GET_SYSTEM_STATISTICS*/);
                aeGetSystemStatistics.WriteUShort(1);
                aeGetSystemStatistics.WriteUShort(currRequest);
                execRetVal = Comm.Execute(aeGetSystemStatistics, true);
                if (execRetVal != 0) return execRetVal;
                // Each response holds the total at bytes 2 and 3 and the number of pairs on this
                // page at bytes 4 and 5. Bytes 0 and 1 are not read.
                faultTotal = BitConverter.ToUInt16(aeGetSystemStatistics.ReceivedData, 2);
                faultNum = BitConverter.ToUInt16(aeGetSystemStatistics.ReceivedData, 4);
                for (int i = 0; i < faultNum; i++)
                {
                    // Each pair is six bytes: a 16-bit code followed by a 32-bit count, starting
                    // at offset 6. For example, with faultNum 2 the codes are at 6 and 12 and the
                    // counts at 8 and 14.
                    offset = (i + 1) * 6;
                    faultStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(aeGetSystemStatistics.ReceivedData, offset), BitConverter.ToUInt32(aeGetSystemStatistics.ReceivedData, (offset + 2))));
                }
                currRequest++;
            } while (currRequest <= faultTotal);
            return execRetVal;
        }
        // Works the same way as GetFaultStats but asks for kind 2. It uses the same paging, the
        // same six-byte pairs, the same loop bound and the same handling of a partial list after a
        // failure.
        public virtual int GetWarningStats(ref List<Tuple<ushort, uint>> warningStats)
        {
            warningStats = new List<Tuple<ushort, uint>>();
            ushort currRequest = 0, warningTotal = 0, warningNum = 0;
            int offset = 0, execRetVal = 0;
            do
            {
                AEBusCmdData aeGetSystemStatistics = new AEBusCmdData((byte)220/*GET_SYSTEM_STATISTICS*/);
                aeGetSystemStatistics.WriteUShort(2);
                aeGetSystemStatistics.WriteUShort(currRequest);
                execRetVal = Comm.Execute(aeGetSystemStatistics, true);
                if (execRetVal != 0) return execRetVal;
                warningTotal = BitConverter.ToUInt16(aeGetSystemStatistics.ReceivedData, 2);
                warningNum = BitConverter.ToUInt16(aeGetSystemStatistics.ReceivedData, 4);
                for (int i = 0; i < warningNum; i++)
                {
                    offset = (i + 1) * 6;
                    warningStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(aeGetSystemStatistics.ReceivedData, offset), BitConverter.ToUInt32(aeGetSystemStatistics.ReceivedData, (offset + 2))));
                }
                currRequest++;
            } while (currRequest <= warningTotal);
            return execRetVal;
        }
        // Asks for kind 3 and reads two 12-byte blocks, RF and then DC. Each block holds a signed
        // 32-bit temperature followed by a time stamp in BCD bytes. If Execute fails, none of the
        // ref outputs change.
        public virtual int GetMaximumColdplateTemperatureStats(ref int rfMaxTemp, ref int rfYear, ref int rfMonth, ref int rfDay, ref int rfHour, ref int rfMinute, ref int rfSecond, ref int rfMilli,
       ref int dcMaxTemp, ref int dcYear, ref int dcMonth, ref int dcDay, ref int dcHour, ref int dcMinute, ref int dcSecond, ref int dcMilli)
        {
            AEBusCmdData aeGetSystemStatistics = new AEBusCmdData((byte)220/*GET_SYSTEM_STATISTICS*/);
            aeGetSystemStatistics.WriteUShort(3);
            aeGetSystemStatistics.WriteUShort(0);
            int execRetVal = Comm.Execute(aeGetSystemStatistics, true);
            if (execRetVal != 0) return execRetVal;
            // The temperature is returned as the raw 32-bit integer with no scaling. Each date and
            // time byte is BCD, so for example 0x59 becomes 59. The year is only the two BCD
            // digits.
            rfMaxTemp = BitConverter.ToInt32(aeGetSystemStatistics.ReceivedData, 0);
            rfYear = ByteTools.BCDByteToInt(aeGetSystemStatistics.ReceivedData[11]);
            rfMonth = ByteTools.BCDByteToInt(aeGetSystemStatistics.ReceivedData[10]);
            rfDay = ByteTools.BCDByteToInt(aeGetSystemStatistics.ReceivedData[9]);
            // Within each block, byte 4 holds hundredths, 5 seconds, 6 minutes, 7 hours, 9 day, 10
            // month and 11 year. Byte 8 is not read.
            rfHour = ByteTools.BCDByteToInt(aeGetSystemStatistics.ReceivedData[7]);
            rfMinute = ByteTools.BCDByteToInt(aeGetSystemStatistics.ReceivedData[6]);
            rfSecond = ByteTools.BCDByteToInt(aeGetSystemStatistics.ReceivedData[5]);
            /* The device reports hundredths of a second; multiply by 10 to get milliseconds. */
            rfMilli = ByteTools.BCDByteToInt(aeGetSystemStatistics.ReceivedData[4]) * 10;
            // The DC block uses the RF offsets plus 12. For example, its temperature is at 12 and
            // its year at 23.
            dcMaxTemp = BitConverter.ToInt32(aeGetSystemStatistics.ReceivedData, 12);
            dcYear = ByteTools.BCDByteToInt(aeGetSystemStatistics.ReceivedData[23]);
            dcMonth = ByteTools.BCDByteToInt(aeGetSystemStatistics.ReceivedData[22]);
            dcDay = ByteTools.BCDByteToInt(aeGetSystemStatistics.ReceivedData[21]);
            dcHour = ByteTools.BCDByteToInt(aeGetSystemStatistics.ReceivedData[19]);
            dcMinute = ByteTools.BCDByteToInt(aeGetSystemStatistics.ReceivedData[18]);
            dcSecond = ByteTools.BCDByteToInt(aeGetSystemStatistics.ReceivedData[17]);
            /* The device reports hundredths of a second; multiply by 10 to get milliseconds. */
            dcMilli = ByteTools.BCDByteToInt(aeGetSystemStatistics.ReceivedData[16]) * 10;

            return execRetVal;
        }

        // Gives the text for a statistic index. It asks the device only the first time an index is
        // seen, and later calls return the stored text with result 0 and no bus traffic.
        public virtual int GetSystemStatisticsDefinition(byte index, ref string description)
        {
            if (systemStatisticsDescriptions.ContainsKey(index))
            {
                description = systemStatisticsDescriptions[index];
                return 0;
            }

            AEBusCmdData aeGetSystemStatistics = new AEBusCmdData((byte)220/*GET_SYSTEM_STATISTICS*/);
            // This is the same kind 4 request that GetIndividualSystemStatistic sends, so both
            // parse the same response.
            aeGetSystemStatistics.WriteUShort(4);
            aeGetSystemStatistics.WriteUShort(index);
            int execRetVal = Comm.Execute(aeGetSystemStatistics, true);
            if (execRetVal != 0) return execRetVal;

            // Encoding.Default turns the response bytes into text. Substring(8) then drops the
            // first eight characters, which stand for the header that GetIndividualSystemStatistic
            // reads as sequence number, last index and value.
            description = System.Text.Encoding.Default.GetString(aeGetSystemStatistics.ReceivedData, 0, aeGetSystemStatistics.ReceivedDataLength);
            description = description.Substring(8);
            // Only successful reads are stored. Nothing in this code removes an entry, so a stored
            // text is reused for the life of this object.
            systemStatisticsDescriptions[index] = description;

            return execRetVal;
        }

        // Sends the kind 4 request for one index and returns the live value each time, without
        // using or filling the description cache.
        public virtual int GetIndividualSystemStatistic(ushort index, ref ushort lastIndex, ref uint value, ref string description)
        {
            AEBusCmdData aeGetSystemStatistics = new AEBusCmdData((byte)220/*GET_SYSTEM_STATISTICS*/);
            aeGetSystemStatistics.WriteUShort(4);
            aeGetSystemStatistics.WriteUShort(index);
            int execRetVal = Comm.Execute(aeGetSystemStatistics, true);
            if (execRetVal != 0) return execRetVal;

            // A response shorter than the eight header bytes returns -1, and lastIndex, value and
            // description all stay unchanged.
            if (aeGetSystemStatistics.ReceivedDataLength < 8)
                return -1;

            /* Ignore the first two bytes received, which contains the sequence (request) number. */
            lastIndex = BitConverter.ToUInt16(aeGetSystemStatistics.ReceivedData, 2);
            value = BitConverter.ToUInt32(aeGetSystemStatistics.ReceivedData, 4);
            // The description is everything after the header. For example, a 20-byte response
            // gives 12 bytes of text, and an 8-byte response gives an empty string.
            description = System.Text.Encoding.Default.GetString(aeGetSystemStatistics.ReceivedData, 8, aeGetSystemStatistics.ReceivedDataLength - 8);

            return execRetVal;
        }

        // Gets the number of statistics by reading entry 1 and taking its last-index field, at
        // bytes 2 and 3 of the same layout GetIndividualSystemStatistic uses.
        public virtual int GetSystemStatisticsCount(ref ushort StatisticsCount)
        {
            AEBusCmdData aeGetSystemStatistics = new AEBusCmdData((byte)220/*GET_SYSTEM_STATISTICS*/);
            aeGetSystemStatistics.WriteUShort(4);
            aeGetSystemStatistics.WriteUShort(1);
            int execRetVal = Comm.Execute(aeGetSystemStatistics, true);
            if (execRetVal != 0) return execRetVal;

            StatisticsCount = BitConverter.ToUInt16(aeGetSystemStatistics.ReceivedData, 2);

            return execRetVal;
        }

        // The overload with no section always asks for section 0.
        public override int GetPINNumber(ref string pinNum)
        {
            return GetPINNumber(0, ref pinNum);
        }

        // The section word is the only parameter. Whether the call fails or succeeds, pinNum is
        // always written.
        public virtual int GetPINNumber(ushort section, ref string pinNum)
        {
            AEBusCmdData aeGetPinNumber = new AEBusCmdData((byte)221/*GET_PIN_NUMBER*/);
            aeGetPinNumber.WriteUShort(section);
            int execRetVal = Comm.Execute(aeGetPinNumber, true);

            if (execRetVal != 0)
            {
                // On failure the caller gets 31 '0' characters instead of the previous string,
                // along with the error code.
                pinNum = new string('0', 31);
                return execRetVal;
            }

            // NUL characters are removed wherever they appear, and the text is padded with spaces
            // to at least 31 characters. Longer text is not cut. For example, "A1B2" followed by
            // NULs becomes "A1B2" plus 27 spaces.
            pinNum = System.Text.Encoding.Default.GetString(aeGetPinNumber.ReceivedData, 0, aeGetPinNumber.ReceivedDataLength).Replace("\0", "").PadRight(31);

            return execRetVal;
        }

        // Reads the active fault codes with command 223 and parameter 1. The list must already
        // exist, because it is cleared in place rather than replaced.
        public virtual int GetFaultCodeList(ref List<ushort> faultList)
        {
            // Clearing comes before the request, so a failed call leaves the caller with an empty
            // list, not the old codes.
            faultList.Clear();

            AEBusCmdData aeGetFaults = new AEBusCmdData((byte)223);
            aeGetFaults.WriteByte(1);
            int execRetVal = Comm.Execute(aeGetFaults, true);

            if (execRetVal != 0)
            {
                return execRetVal;
            }

            // The response is read as 16-bit codes two bytes apart. The bound of length minus 1
            // drops an odd trailing byte. For example, 7 bytes give codes from offsets 0, 2 and 4,
            // and an empty response adds nothing.
            for (int i = 0; i < aeGetFaults.ReceivedDataLength - 1; i += 2)
            {
                faultList.Add(BitConverter.ToUInt16(aeGetFaults.ReceivedData, i));
            }

            return execRetVal;
        }

        // This is the same as GetFaultCodeList except that parameter 2 asks for warning codes. The
        // list is still cleared first and an odd trailing byte is still dropped.
        public virtual int GetWarningCodeList(ref List<ushort> warningList)
        {
            warningList.Clear();

            AEBusCmdData aeGetWarnings = new AEBusCmdData((byte)223);
            aeGetWarnings.WriteByte(2);
            int execRetVal = Comm.Execute(aeGetWarnings, true);

            if (execRetVal != 0)
            {
                return execRetVal;
            }

            for (int i = 0; i < aeGetWarnings.ReceivedDataLength - 1; i += 2)
            {
                warningList.Add(BitConverter.ToUInt16(aeGetWarnings.ReceivedData, i));
            }

            return execRetVal;
        }

        // Sends command 228 with parameter byte 0 and reads a signed 16-bit value from the start
        // of the response.
        public virtual int GetColdplateTemperature(ref short coldplateTemp)
        {
            AEBusCmdData aeGetColdplateTemperature = new AEBusCmdData((byte)228 /* GET_COLDPLATE_TEMPERATURE */);
            aeGetColdplateTemperature.WriteByte(0);
            int execRetVal = Comm.Execute(aeGetColdplateTemperature, true);

            if (execRetVal != 0 )
                return execRetVal;
            else
                coldplateTemp = BitConverter.ToInt16(aeGetColdplateTemperature.ReceivedData, 0);

            return execRetVal;

        }
    }
}
