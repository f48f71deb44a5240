/*
 * Reads pulsing, Fast DAQ, edge-ramp, fast-ignition, reflected-power and pulse-warning settings
 * and readings from the device over the AE bus. Every getter here follows the same path: it builds
 * a command-0xF8 message, sets a subcommand, writes selector bytes or words that choose which
 * value the device returns, and runs it through Comm.Execute. A nonzero return code is passed
 * straight back before any reply byte is read. On success, fields are decoded with BitConverter
 * from fixed byte offsets in ReceivedData. Getters with out parameters zero them first, so a
 * failed call yields zeros; getters with ref parameters leave the caller's values unchanged on
 * failure.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Forms;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;
using VFP.Forms.DataLogging;
using VFP.Forms.TuningLog;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.CEX;
using VFP.Forms.FastDAQ;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.SweepLog;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.ReflectedPower;
using System.ComponentModel.Design.Serialization;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using System.IO.Ports;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Properties;

namespace VFP.Devices
{
    internal partial class Device_7434762_A00 : AEDevice, VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.ISetpointDualLevelPulsing, VFP.Forms.Main.Input.ISetpoint, VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing, VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IExternalReadbackBias, VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IFaultsWarnings, VFP.Forms.Main.IBasicViewDualPulsing, VFP.Forms.Main.IBasicViewStandard, VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits, VFP.Forms.Configuration.Network.INetwork, VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasic, VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampTime, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryMode, VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IIgnitionMode, VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain, VFP.Forms.Configuration.Frequency.IFrequencyTuningMode, VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencySkip, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IContinuousSweep, VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds, VFP.Forms.Configuration.Frequency.IFastIgnitionTuning, VFP.Forms.Configuration.Frequency.IFastIgnition, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSteadyStateThresholdFast, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSteadyStateThreshold, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE, VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend, VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing, VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing, VFP.Forms.Configuration.Pulsing.IPulsingOutput, VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay3, VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay1, VFP.Forms.Configuration.Pulsing.IPulsingRamp, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThresholdPSyncBurst, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatusPsyncBurst, VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelaysFreqMode, VFP.Forms.Configuration.Pulsing.IPulsingCapabilities, VFP.Forms.Configuration.Pulsing.IPSyncExpectedParameters, VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState, VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, VFP.Forms.Configuration.Pulsing.IPulseModulation, VFP.Forms.Configuration.Pulsing.IPulseBoost, VFP.Forms.Configuration.Pulsing.IDriveStateDetermination, VFP.Forms.Configuration.Pulsing.ISplitCW, VFP.Forms.Configuration.Pulsing.ISetpointStateSyncing, VFP.Forms.Configuration.Pulsing.IAdjustedDriveStart, VFP.Forms.Configuration.Pulsing.IHoldFrequencyState1, VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.Configuration.PIN.IExtendedPINReadOnly, VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode, VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.AutoStability.IAutoStabilityExtendedMinusDAC, VFP.Forms.Configuration.AutoStability.IAutoStability, VFP.Forms.Configuration.Recipe.IRecipe, VFP.Forms.Configuration.IEditRecipeDualPulsingFinalOutput, VFP.Forms.Configuration.IEditRecipeDualPulsing, VFP.Forms.Configuration.IEditRecipe, VFP.Forms.Configuration.IMD.IIMDControl, VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold, VFP.Forms.Configuration.ArcManagement.IArcConfiguration, VFP.Forms.Configuration.ArcManagement.IArcStatus, VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustomExtendedBeforeFault, VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustomExtended, VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustom, VFP.Forms.Configuration.ArcManagement.IArcStatusCumulativeBeforeFault, VFP.Forms.Configuration.ArcManagement.IArcStatusCumulativeOnly, VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, VFP.Forms.Configuration.UserCard.IUserCardLowScale, VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer, VFP.Forms.Configuration.CEX.ICexControl, VFP.Forms.Configuration.ConfigFile.IDeviceConfig, VFP.Forms.Configuration.General.IUnlockedFaultLatchState, VFP.Forms.Configuration.General.ISetpointConfigDualPulsingControl, VFP.Forms.Configuration.General.IStateControlMethodOverride, VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidatedState0MaxOnTime, VFP.Forms.Configuration.ReflectionCoefficient.IReflectionCoefficient, VFP.Forms.Configuration.SyncTech.ISyncTech, VFP.Forms.Logging.ILogging, VFP.Forms.SmithChart.ISmithChart, VFP.Forms.Monitor.IMonitor, VFP.Forms.DataLogging.ICustomerInternalDataLogging, VFP.Forms.Statistics.IStatisticsDisplay, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode, VFP.Forms.Statistics.IStatisticsDisplayPulseSync, VFP.Forms.Statistics.IStatisticsPulseSyncAveragingMaxTime, VFP.Forms.FastDAQ.IFastDAQThresholdTriggersDebug, VFP.Forms.FastDAQ.IFastDAQThresholdTriggers, VFP.Forms.FastDAQ.IFastDAQ, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.PIN.IExtendedPINEdit, VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary, VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive, VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IUserCardADC, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1, VFP.Forms.Technical.SPIBusADCData.IRFCBoardADCControl, VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing, VFP.Forms.Technical.UserCard.IUserCardBase, VFP.Forms.Technical.UserCard.IUserCardSetpointInput, VFP.Forms.Technical.UserCard.IUserCardDCBiasInput, VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC, VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection, VFP.Forms.Technical.Thermistor.IThermistorDeltaTemperature, VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter, VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientCombiner, VFP.Forms.Technical.Thermistor.IAirFlowCFM, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.LEDPanel.ILEDPanel, VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration, VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, VFP.Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing, VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM, VFP.Forms.ConfigFileEditor.IConfigFile, VFP.Forms.TuningLog.ITuningLogDualPulsing, VFP.Forms.TuningLog.ITuningLog, VFP.Forms.SweepLog.ISweepLog, VFP.Forms.ResetStatistics.IResetStatistics, VFP.Forms.DataLogging.IInternalLoggingWithStatus, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging, VFP.Forms.DataLogging.IDataLogging, VFP.Forms.AutoRun.IAutoRunDualPulsing, VFP.Forms.AutoRun.IAutoRun, VFP.Forms.EasyButton.IEasyButtonConfigFile, VFP.Forms.EasyButton.IEasyButton
    {
        // Fetches the whole dual-level pulsing configuration in one request (subcommand 54,
        // selector 2) and splits the reply into sixteen fields. The reply holds a shared header
        // (enable, duty cycle, pulse frequency), then a state-1 block and a state-0 block with the
        // same layout, then the state-0 maximum on-time. On a nonzero return code none of the ref
        // arguments are written, so callers should check the result before using them.
        public virtual int GetDualPulsingControls(ref ushort pulsingEnabled, ref ushort pulsingDutyCycle,
            ref uint pulsingFrequency, ref uint state1SyncDelay,
            ref uint state1Setpoint, ref ushort state1RegulationMode,
            ref ushort state1AutoFreqTuning, ref uint state1FixedFreq,
            ref uint state1TuningStartFreq, ref uint state0SyncDelay,
            ref uint state0Setpoint, ref ushort state0RegulationMode,
            ref ushort state0AutoFreqTuning, ref uint state0FixedFreq,
            ref uint state0TuningStartFreq, ref uint state0MaxOnTime)
        {
            AEBusCmdData msg = new AEBusCmdData(0xF8);
            msg.SubCommand = 54;
            msg.WriteUShort(2);
            // On failure this returns before decoding, so every ref argument keeps the value the
            // caller passed in.
            int rc = base.Comm.Execute(msg, true);
            if (rc != 0)
            {
                return rc;
            }
            // Header layout: enable is a ushort at bytes 0–1, duty cycle a ushort at 2–3, and
            // pulse frequency a uint at 4–7. Values are decoded in the platform byte order, which
            // is little-endian on x86/x64 Windows.
            pulsingEnabled = BitConverter.ToUInt16(msg.ReceivedData, 0);
            pulsingDutyCycle = BitConverter.ToUInt16(msg.ReceivedData, 2);
            pulsingFrequency = BitConverter.ToUInt32(msg.ReceivedData, 4);
            state1SyncDelay = BitConverter.ToUInt32(msg.ReceivedData, 8);
            state1Setpoint = BitConverter.ToUInt32(msg.ReceivedData, 12);
            // Regulation mode is read as a ushort at bytes 16–17, and the next field starts at 22.
            // Bytes 18–21 of the state-1 block are never decoded here.
            state1RegulationMode = BitConverter.ToUInt16(msg.ReceivedData, 16);
            // State-1 layout: sync delay at 8, setpoint at 12, regulation mode at 16, auto-tuning
            // flag at 22, fixed frequency at 24, tuning start frequency at 28.
            state1AutoFreqTuning = BitConverter.ToUInt16(msg.ReceivedData, 22);
            state1FixedFreq = BitConverter.ToUInt32(msg.ReceivedData, 24);
            state1TuningStartFreq = BitConverter.ToUInt32(msg.ReceivedData, 28);
            // The state-0 block mirrors the state-1 block shifted by 24 bytes. For example, sync
            // delay moves from 8 to 32, setpoint from 12 to 36 and tuning start frequency from 28
            // to 52.
            state0SyncDelay = BitConverter.ToUInt32(msg.ReceivedData, 32);
            state0Setpoint = BitConverter.ToUInt32(msg.ReceivedData, 36);
            // As in state 1, the two bytes after regulation mode and the following word (bytes
            // 42–45) are skipped, and the auto-tuning flag is read at 46.
            state0RegulationMode = BitConverter.ToUInt16(msg.ReceivedData, 40);
            state0AutoFreqTuning = BitConverter.ToUInt16(msg.ReceivedData, 46);
            state0FixedFreq = BitConverter.ToUInt32(msg.ReceivedData, 48);
            state0TuningStartFreq = BitConverter.ToUInt32(msg.ReceivedData, 52);
            // The last field is a uint at 56–59, so a successful reply must carry at least 60
            // bytes for every read above to stay in range.
            state0MaxOnTime = BitConverter.ToUInt32(msg.ReceivedData, 56);
            return rc;
        }

        // The Fast DAQ configuration getters share subcommand 55 and pick the value with one
        // selector word: 1 returns the memory type, 2 the trigger source, 3 the trigger position
        // and 4 the sample rate. Each reads its answer from the start of the reply.
        public virtual int GetFastDAQMemoryType(ref ushort type)
        {
            AEBusCmdData msg = new AEBusCmdData(0xF8);
            msg.SubCommand = 55;
            msg.WriteUShort(1);
            int rc = base.Comm.Execute(msg, true);
            if (rc != 0)
            {
                return rc;
            }
            type = BitConverter.ToUInt16(msg.ReceivedData, 0);
            return rc;
        }

        // Sends selector 2 and decodes only the first ushort of the reply, which is the trigger
        // source.
        public virtual int GetFastDAQTriggerSource(ref ushort source)
        {
            AEBusCmdData msg = new AEBusCmdData(0xF8);
            msg.SubCommand = 55;
            msg.WriteUShort(2);
            int rc = base.Comm.Execute(msg, true);
            if (rc != 0)
            {
                return rc;
            }
            source = BitConverter.ToUInt16(msg.ReceivedData, 0);
            return rc;
        }

        // Sends the same request as GetFastDAQTriggerSource but decodes two words from the reply:
        // the source at bytes 0–1 and the threshold at bytes 2–3.
        public virtual int GetFastDAQThresholdTriggerSource(ref ushort source, ref ushort threshold)
        {
            AEBusCmdData msg = new AEBusCmdData(0xF8);
            msg.SubCommand = 55;
            msg.WriteUShort(2);   //point out it's 2, not 3
            int rc = base.Comm.Execute(msg, true);
            if (rc != 0)
            {
                return rc;
            }
            source = BitConverter.ToUInt16(msg.ReceivedData, 0);
            // The threshold is the second ushort of the same selector-2 reply.
            threshold = BitConverter.ToUInt16(msg.ReceivedData, 2);
            return rc;
        }

        // Selector 3 returns the trigger position as one ushort at the start of the reply.
        public virtual int GetFastDAQTriggerPosition(ref ushort position)
        {
            AEBusCmdData msg = new AEBusCmdData(0xF8);
            msg.SubCommand = 55;
            msg.WriteUShort(3);
            int rc = base.Comm.Execute(msg, true);
            if (rc != 0)
            {
                return rc;
            }
            position = BitConverter.ToUInt16(msg.ReceivedData, 0);
            return rc;
        }

        // Selector 4 is the only one in this group that returns a 32-bit value, a uint at bytes
        // 0–3.
        public virtual int GetFastDAQSampleRate(ref uint rate)
        {
            AEBusCmdData msg = new AEBusCmdData(0xF8);
            msg.SubCommand = 55;
            msg.WriteUShort(4);
            int rc = base.Comm.Execute(msg, true);
            if (rc != 0)
            {
                return rc;
            }
            rate = BitConverter.ToUInt32(msg.ReceivedData, 0);
            return rc;
        }

        // Reads the acquisition state as five flags packed into one status byte (subcommand 56).
        // No selector is written, and Execute is called with false, unlike most getters here,
        // which pass true.
        public virtual int GetFastDAQStatus(ref bool acquireData, ref bool armed, ref bool triggered, ref bool dataAvailable, ref bool dataOverflow)
        {
            AEBusCmdData msg = new AEBusCmdData(0xF8);
            msg.SubCommand = 56;
            int rc = base.Comm.Execute(msg, false);
            if (rc != 0)
            {
                return rc;
            }
            // Each flag is one bit of the first reply byte: bit 0 acquire, bit 1 armed, bit 2
            // triggered, bit 3 data available, bit 4 overflow. For example, status 0x0B (binary
            // 01011) gives acquire, armed and data available as true, and triggered and overflow
            // as false. Bits 5–7 are ignored.
            byte status = msg.ReceivedData[0];
            acquireData = (status & 1) == 1;
            armed = (status & 2) == 2;
            triggered = (status & 4) == 4;
            dataAvailable = (status & 8) == 8;
            dataOverflow = (status & 16) == 16;
            return rc;
        }

        // Reads one page of captured samples for a channel (subcommand 57, channel word then page
        // word). The device also reports the number of the last page, so a caller can loop pageNum
        // upward until it reaches lastPageNum to collect a full capture.
        public virtual int GetFastDAQData(ushort channel, ushort pageNum, ref byte[] data, ref ushort lastPageNum)
        {
            AEBusCmdData msg = new AEBusCmdData(0xF8);
            msg.SubCommand = 57;
            msg.WriteUShort(channel);
            msg.WriteUShort(pageNum);
            int rc = base.Comm.Execute(msg, false);
            if (rc != 0)
            {
                return rc;
            }
            // Reply layout: lastPageNum is a ushort at bytes 2–3, the payload byte count a ushort
            // at 4–5, and the payload starts at byte 8. Bytes 0–1 and 6–7 are not decoded.
            lastPageNum = BitConverter.ToUInt16(msg.ReceivedData, 2);
            ushort numBytes = BitConverter.ToUInt16(msg.ReceivedData, 4);
            // A new array is allocated on each call and sized from the reply, so any buffer the
            // caller passed in is replaced rather than filled. A count of 0 yields an empty array.
            data = new byte[numBytes];
            // Copies numBytes bytes starting at reply offset 8. For example, a count of 512 copies
            // reply bytes 8 through 519 into data[0..511].
            Array.Copy(msg.ReceivedData, 8, data, 0, numBytes);
            return rc;
        }

        public virtual int GetFastDAQDebugMode(ref int mode)
        {
            return 0;
        }

        // Reads the power edge ramp times for both pulse states (subcommand 58). The request
        // carries a single byte 1 written with WriteByte, not a ushort like the selectors
        // elsewhere. Both outputs are zeroed first, so they read 0 if the call fails.
        public virtual int GetPowerEdgeRampTime(out ushort state1Time, out ushort state0Time)
        {
            state1Time = 0;
            state0Time = 0;
            AEBusCmdData msg = new AEBusCmdData(0xF8);
            msg.SubCommand = 58;
            msg.WriteByte(1);
            int rc = Comm.Execute(msg, true);
            if (rc != 0)
            {
                return rc;
            }
            // The reply holds consecutive ushorts: state 1 at bytes 0–1 and state 0 at 2–3.
            state1Time = BitConverter.ToUInt16(msg.ReceivedData, 0);
            state0Time = BitConverter.ToUInt16(msg.ReceivedData, 2);

            return rc;
        }

        // Sends the same subcommand-58 request as the two-value overload and also decodes the
        // off-state ramp time as a third ushort at bytes 4–5. The first two values come from the
        // same offsets as in that overload.
        public virtual int GetPowerEdgeRampTime(out ushort state1Time, out ushort state0Time, out ushort offStateTime)
        {
            state1Time = 0;
            state0Time = 0;
            offStateTime = 0;
            AEBusCmdData msg = new AEBusCmdData(0xF8);
            msg.SubCommand = 58;
            msg.WriteByte(1);
            int rc = Comm.Execute(msg, true);
            if (rc != 0)
            {
                return rc;
            }
            state1Time = BitConverter.ToUInt16(msg.ReceivedData, 0);
            state0Time = BitConverter.ToUInt16(msg.ReceivedData, 2);
            offStateTime = BitConverter.ToUInt16(msg.ReceivedData, 4);
            return rc;
        }

        // Reads the raw statistics block (subcommand 60, selector 0) into a caller-supplied buffer
        // and leaves all parsing to the caller. The reply length is taken from ReceivedDataLength
        // rather than a count field inside the payload.
        public virtual int GetStatisticsData(ref byte[] data)
        {
            AEBusCmdData msg = new AEBusCmdData(0xF8);
            msg.SubCommand = 60;
            msg.WriteUShort(0);
            int rc = Comm.Execute(msg, true);
            if (rc != 0)
            {
                return rc;
            }
            // The buffer is replaced only when it is too short, so a buffer that is large enough
            // is reused across calls and never shrunk. For example, a 100-byte buffer with a
            // 64-byte reply is kept, while a 32-byte buffer is replaced by a new 64-byte one.
            if (data.Length < msg.ReceivedDataLength)
            {
                data = new byte[msg.ReceivedDataLength];
            }
            // This copies only the received reply bytes, so a caller buffer longer than the
            // reply keeps its bytes past that length.
            Array.Copy(msg.ReceivedData, data, msg.ReceivedDataLength);
            return rc;
        }

        // Reads the current fast-ignition sweep time (subcommand 62) with no selector and decodes
        // the first ushort of the reply.
        public virtual int GetFastIgnitionSweepTime(ref ushort CurrentSweepTime)
        {
            AEBusCmdData msg = new AEBusCmdData(0xF8);
            msg.SubCommand = 62;
            int rc = Comm.Execute(msg, true);
            if (rc != 0)
            {
                return rc;
            }
            CurrentSweepTime = BitConverter.ToUInt16(msg.ReceivedData, 0);
            return rc;
        }

        // Sends a state word along with subcommand 62. A state of 0 sends 0, and any other value,
        // including negative numbers or 2, sends 1, so only two states can be addressed.
        public virtual int GetFastIgnitionSweepTime(int state, ref ushort CurrentSweepTime)
        {
            AEBusCmdData msg = new AEBusCmdData(0xF8);
            msg.SubCommand = 62;
            if (state == 0)
            {
                msg.WriteUShort(0);
            }
            else
            {
                msg.WriteUShort(1);
            }
            int rc = Comm.Execute(msg, true);
            if (rc != 0)
            {
                return rc;
            }
            CurrentSweepTime = BitConverter.ToUInt16(msg.ReceivedData, 0);
            return rc;
        }

        // Reads the fast-ignition ramp time in the same way as the sweep-time getter, but uses
        // subcommand 63 with no selector.
        public virtual int GetFastIgnitionRampTime(ref ushort CurrentRampTime)
        {
            AEBusCmdData msg = new AEBusCmdData(0xF8);
            msg.SubCommand = 63;
            int rc = Comm.Execute(msg, true);
            if (rc != 0)
            {
                return rc;
            }
            CurrentRampTime = BitConverter.ToUInt16(msg.ReceivedData, 0);
            return rc;
        }

        // State selection follows the same rule as the sweep-time overload: 0 sends 0 and any
        // other value sends 1. The ramp time read from bytes 0–1 is returned through
        // CurrentSweepTime.
        public virtual int GetFastIgnitionRampTime(int state, ref ushort CurrentSweepTime)
        {
            AEBusCmdData msg = new AEBusCmdData(0xF8);
            msg.SubCommand = 63;
            if (state == 0)
            {
                msg.WriteUShort(0);
            }
            else
            {
                msg.WriteUShort(1);
            }
            int rc = Comm.Execute(msg, true);
            if (rc != 0)
            {
                return rc;
            }
            CurrentSweepTime = BitConverter.ToUInt16(msg.ReceivedData, 0);
            return rc;
        }

        // Reads the frequency edge ramp times (subcommand 64) with the same request byte and reply
        // layout as the two-value power edge getter: state 1 at bytes 0–1 and state 0 at bytes
        // 2–3, with both outputs zeroed before the request.
        public virtual int GetFrequencyEdgeRampTime(out ushort state1Time, out ushort state0Time)
        {
            state1Time = 0;
            state0Time = 0;
            AEBusCmdData msg = new AEBusCmdData(0xF8);
            msg.SubCommand = 64;
            msg.WriteByte(1);
            int rc = Comm.Execute(msg, true);
            if (rc != 0)
            {
                return rc;
            }
            state1Time = BitConverter.ToUInt16(msg.ReceivedData, 0);
            state0Time = BitConverter.ToUInt16(msg.ReceivedData, 2);
            return rc;
        }

        // Subcommand 65 reports measured pulse parameters. The first word picks the signal: 0 is
        // PSync input, 1 is RF output, 2 is PSync input burst. Each of these three getters also
        // sends a second word, 2, and decodes the same reply layout.
        public virtual int GetMeasuredPulsingParametersPSyncIn(out uint frequency, out ushort dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;
            AEBusCmdData msg = new AEBusCmdData(0xF8);
            msg.SubCommand = 65;
            msg.WriteUShort(0);
            msg.WriteUShort(2);
            int rc = Comm.Execute(msg, true);
            if (rc != 0)
            {
                return rc;
            }
            // Layout shared by the three signal getters: frequency is a uint at bytes 0–3 and duty
            // cycle a ushort at bytes 4–5.
            frequency = BitConverter.ToUInt32(msg.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(msg.ReceivedData, 4);
            return rc;
        }

        // Identical to the PSync-in getter except that the first request word is 1.
        public virtual int GetMeasuredPulsingParametersRFOutput(out uint frequency, out ushort dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;
            AEBusCmdData msg = new AEBusCmdData(0xF8);
            msg.SubCommand = 65;
            msg.WriteUShort(1);
            msg.WriteUShort(2);
            int rc = Comm.Execute(msg, true);
            if (rc != 0)
            {
                return rc;
            }
            frequency = BitConverter.ToUInt32(msg.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(msg.ReceivedData, 4);
            return rc;
        }

        // Identical to the other two signal getters except that the first request word is 2.
        public virtual int GetMeasuredPulsingParametersPSyncInBurst(out uint frequency, out ushort dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;
            AEBusCmdData msg = new AEBusCmdData(0xF8);
            msg.SubCommand = 65;
            msg.WriteUShort(2);
            msg.WriteUShort(2);
            int rc = Comm.Execute(msg, true);
            if (rc != 0)
            {
                return rc;
            }
            frequency = BitConverter.ToUInt32(msg.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(msg.ReceivedData, 4);
            return rc;
        }

        // Selector 3 returns the state-to-RF-output delays. This integer overload sends only the
        // selector word and reads two ushorts at bytes 0–1 and 2–3.
        public virtual int GetMeasuredPulsingParametersStateRFOutputDelays(out ushort state1Delay, out ushort state0Delay)
        {
            state1Delay = 0;
            state0Delay = 0;
            AEBusCmdData msg = new AEBusCmdData(0xF8);
            msg.SubCommand = 65;
            msg.WriteUShort(3);
            int rc = Comm.Execute(msg, true);
            if (rc != 0)
            {
                return rc;
            }
            state1Delay = BitConverter.ToUInt16(msg.ReceivedData, 0);
            state0Delay = BitConverter.ToUInt16(msg.ReceivedData, 2);
            return rc;
        }

        // This float overload adds a second request word, 1, to the selector-3 request and decodes
        // two 4-byte singles, at bytes 0–3 and 4–7. The integer overload does not send this word
        // and reads 2-byte fields.
        public virtual int GetMeasuredPulsingParametersStateRFOutputDelays(out float state1Delay, out float state0Delay)
        {
            state1Delay = 0;
            state0Delay = 0;
            AEBusCmdData msg = new AEBusCmdData(0xF8);
            msg.SubCommand = 65;
            msg.WriteUShort(3);
            msg.WriteUShort(1);
            int rc = Comm.Execute(msg, true);
            if (rc != 0)
            {
                return rc;
            }
            state1Delay = BitConverter.ToSingle(msg.ReceivedData, 0);
            state0Delay = BitConverter.ToSingle(msg.ReceivedData, 4);
            return rc;
        }

        // Subcommand 66 carries the reflected-power limits and counters, one value per selector
        // word: 2 fault threshold, 3 fault timeout, 4 warning timeout, 5 warning threshold, 6
        // warning count, 7 fault count. Thresholds are read as ushorts, and timeouts and counts as
        // uints, all from the start of the reply.
        public virtual int GetReflectedFaultThreshold(out ushort FaultThreshold)
        {
            FaultThreshold = 0;
            AEBusCmdData msg = new AEBusCmdData(0xF8);
            msg.SubCommand = 66;
            msg.WriteUShort(2);
            int rc = Comm.Execute(msg, true);
            if (rc != 0)
            {
                return rc;
            }
            FaultThreshold = BitConverter.ToUInt16(msg.ReceivedData, 0);
            return rc;
        }

        // Selector 3 returns the fault timeout as a uint at bytes 0–3.
        public virtual int GetReflectedFaultTimeout(out uint FaultTimeout)
        {
            FaultTimeout = 0;
            AEBusCmdData msg = new AEBusCmdData(0xF8);
            msg.SubCommand = 66;
            msg.WriteUShort(3);
            int rc = Comm.Execute(msg, true);
            if (rc != 0)
            {
                return rc;
            }
            FaultTimeout = BitConverter.ToUInt32(msg.ReceivedData, 0);
            return rc;
        }

        // Selector 4 returns the warning timeout as a uint, the same width as the fault timeout.
        public virtual int GetReflectedWarningTimeout(out uint WarningTimeout)
        {
            WarningTimeout = 0;
            AEBusCmdData msg = new AEBusCmdData(0xF8);
            msg.SubCommand = 66;
            msg.WriteUShort(4);
            int rc = Comm.Execute(msg, true);
            if (rc != 0)
            {
                return rc;
            }
            WarningTimeout = BitConverter.ToUInt32(msg.ReceivedData, 0);
            return rc;
        }

        // Selector 5 returns the warning threshold as a ushort, matching the width of the fault
        // threshold from selector 2.
        public virtual int GetReflectedWarningThreshold(out ushort WarningThreshold)
        {
            WarningThreshold = 0;
            AEBusCmdData msg = new AEBusCmdData(0xF8);
            msg.SubCommand = 66;
            msg.WriteUShort(5);
            int rc = Comm.Execute(msg, true);
            if (rc != 0)
            {
                return rc;
            }
            WarningThreshold = BitConverter.ToUInt16(msg.ReceivedData, 0);
            return rc;
        }

        // Selector 6 returns the warning count as a uint at bytes 0–3.
        public virtual int GetReflectedWarningCount(out uint WarningCount)
        {
            WarningCount = 0;
            AEBusCmdData msg = new AEBusCmdData(0xF8);
            msg.SubCommand = 66;
            msg.WriteUShort(6);
            int rc = Comm.Execute(msg, true);
            if (rc != 0)
            {
                return rc;
            }
            WarningCount = BitConverter.ToUInt32(msg.ReceivedData, 0);
            return rc;
        }

        // Selector 7 returns the fault count, the last reflected-power value read in this group.
        public virtual int GetReflectedFaultCount(out uint FaultCount)
        {
            FaultCount = 0;
            AEBusCmdData msg = new AEBusCmdData(0xF8);
            msg.SubCommand = 66;
            msg.WriteUShort(7);
            int rc = Comm.Execute(msg, true);
            if (rc != 0)
            {
                return rc;
            }
            FaultCount = BitConverter.ToUInt32(msg.ReceivedData, 0);
            return rc;
        }

        // Reads the sweep auto-frequency mode (subcommand 67) with no selector. Since mode is a
        // ref parameter, a failed call leaves the caller's value unchanged.
        public virtual int GetSweepAutoFrequencyMode(ref ushort mode)
        {
            AEBusCmdData msg = new AEBusCmdData(0xF8);
            msg.SubCommand = 67;
            int rc = Comm.Execute(msg, true);
            if (rc != 0)
            {
                return rc;
            }
            mode = BitConverter.ToUInt16(msg.ReceivedData, 0);
            return rc;
        }

        // Subcommand 69 holds the pulse warning thresholds, selected by one word: 1 frequency, 2
        // duty cycle, 3 burst frequency, 4 burst duty cycle. Each comes back as a single ushort at
        // bytes 0–1.
        public virtual int GetPulseFrequencyWarningThreshold(out ushort threshold)
        {
            threshold = 0;
            AEBusCmdData msg = new AEBusCmdData(0xF8);
            msg.SubCommand = 69;
            msg.WriteUShort(1);
            int rc = Comm.Execute(msg, true);
            if (rc != 0)
            {
                return rc;
            }

            threshold = BitConverter.ToUInt16(msg.ReceivedData, 0);
            return rc;
        }

        // Selector 2 returns the duty-cycle warning threshold.
        public virtual int GetPulseDutyCycleWarningThreshold(out ushort threshold)
        {
            threshold = 0;
            AEBusCmdData msg = new AEBusCmdData(0xF8);
            msg.SubCommand = 69;
            msg.WriteUShort(2);
            int rc = Comm.Execute(msg, true);
            if (rc != 0)
            {
                return rc;
            }

            threshold = BitConverter.ToUInt16(msg.ReceivedData, 0);
            return rc;
        }

        // Selector 3 returns the frequency warning threshold for burst signals.
        public virtual int GetPulseFrequencyBurstWarningThreshold(out ushort threshold)
        {
            threshold = 0;
            AEBusCmdData msg = new AEBusCmdData(0xF8);
            msg.SubCommand = 69;
            msg.WriteUShort(3);
            int rc = Comm.Execute(msg, true);
            if (rc != 0)
            {
                return rc;
            }

            threshold = BitConverter.ToUInt16(msg.ReceivedData, 0);
            return rc;
        }

        // Selector 4 returns the duty-cycle warning threshold for burst signals, the last selector
        // in this group.
        public virtual int GetPulseDutyCycleBurstWarningThreshold(out ushort threshold)
        {
            threshold = 0;
            AEBusCmdData msg = new AEBusCmdData(0xF8);
            msg.SubCommand = 69;
            msg.WriteUShort(4);
            int rc = Comm.Execute(msg, true);
            if (rc != 0)
            {
                return rc;
            }

            threshold = BitConverter.ToUInt16(msg.ReceivedData, 0);
            return rc;
        }
    }
}
