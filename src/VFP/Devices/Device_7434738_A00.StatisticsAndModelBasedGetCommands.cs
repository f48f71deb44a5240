/*
 * Reads device settings and measurements by request and reply. Every method builds an AEBusCmdData
 * for command 248 with its own subcommand number, adds optional selector bytes or 16-bit words,
 * and runs it through Comm.Execute. Only when that returns 0 does it decode fixed offsets of
 * ReceivedData with BitConverter. A non-zero result is returned unchanged and nothing is decoded.
 * The methods share no state besides Comm and need no call order; each call is one self-contained
 * exchange. Methods with out parameters zero them first, while methods with ref parameters leave
 * the caller's value alone when the exchange fails.
 */
using System;
using AECommLibrary;

namespace VFP.Devices
{
    internal partial class Device_7434738_A00 : AEDevice
        , VFP.Forms.Main.Input.IPowerOnOff
        , VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing
        , VFP.Forms.Main.Readout.IPhaseReadoutSingleDualPulsing
        , VFP.Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation
        , VFP.Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnly
        , VFP.Forms.Main.Readout.IOutputVoltageCurrentDualPulsingControl
        , VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing
        , VFP.Forms.Main.Input.IRegulationMode
        , VFP.Forms.Main.Input.IControlMode
        , VFP.Forms.Main.Input.ISetpoint
        , VFP.Forms.Main.Input.ISetpointDualLevelPulsingCurrentRegulation
        , VFP.Forms.Main.Input.ISetpointDualLevelPulsing
        , VFP.Forms.Main.Readout.IExternalReadbackBias
        , VFP.Forms.Main.Info.IUnitInfo
        , VFP.Forms.Main.Info.IGeneratorReadings
        , VFP.Forms.Main.Info.IFenneRo
        , VFP.Forms.Main.Info.IProcessStatus
        , VFP.Forms.Main.Info.IFaultsWarnings
        , VFP.Forms.Main.IBasicViewDualPulsing
        , VFP.Forms.Main.IBasicViewStandard
        , VFP.Forms.Configuration.SerialPort.ISerialPort
        , VFP.Forms.Configuration.Network.INetwork
        , VFP.Forms.Configuration.Watchdog.IWatchdog
        , VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent
        , VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegMode
        , VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode
        , VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff
        , VFP.Forms.Configuration.Limits.IPowerLimits
        , VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing
        , VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode
        , VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode
        , VFP.Forms.Configuration.RTC.IRealTimeClock
        , VFP.Forms.Configuration.Recipe.IRecipe
        , VFP.Forms.Configuration.IEditRecipeDualPulsing
        , VFP.Forms.Configuration.IEditRecipe
        , VFP.Forms.Configuration.PIN.IPINReadOnly
        , VFP.Forms.Configuration.ArcManagement.IArcConfiguration
        , VFP.Forms.Configuration.ArcManagement.IArcStatus
        , VFP.Forms.Configuration.CEX.ICexControl
        , VFP.Forms.Configuration.IMD.IIMDControl
        , VFP.Forms.Configuration.CurrentRegulationMode.ICurrentRegModeIgnition
        , VFP.Forms.Configuration.SpecialAlgorithms.ILowRealImpedance
        , VFP.Forms.Configuration.Pulsing.IPulsingMode
        , VFP.Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend
        , VFP.Forms.Configuration.Pulsing.IPulsingParameters
        , VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing
        , VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing
        , VFP.Forms.Configuration.Pulsing.IPulsingOutput
        , VFP.Forms.Configuration.Pulsing.IPulsingRamp
        , VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays
        , VFP.Forms.Configuration.Pulsing.IPulsingCapabilities
        , VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters
        , VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold
        , VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus
        , VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing
        , VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing
        , VFP.Forms.Configuration.Pulsing.IPulseModulation
        , VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds
        , VFP.Forms.Configuration.Frequency.IFastIgnitionTuning
        , VFP.Forms.Configuration.Frequency.IFastIgnition
        , VFP.Forms.Configuration.Frequency.IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing
        , VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing
        , VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing
        , VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing
        , VFP.Forms.Configuration.Frequency.IFrequencyBasic
        , VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing
        , VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing
        , VFP.Forms.Configuration.Frequency.IIgnitionMode
        , VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing
        , VFP.Forms.Configuration.Frequency.IFrequencyStep
        , VFP.Forms.Configuration.Frequency.IFrequencyStepGain
        , VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo
        , VFP.Forms.Configuration.Frequency.IFrequencyTuningMode
        , VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing
        , VFP.Forms.Configuration.Frequency.ISweepParametersFreqStepDirectionMultiLevelPulsing
        , VFP.Forms.Configuration.Frequency.IFrequencySkip
        , VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing
        , VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing
        , VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle
        , VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnition
        , VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenths
        , VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing
        , VFP.Forms.Configuration.Frequency.IModelBasedPhaseAngleThreshold
        , VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE
        , VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig
        , VFP.Forms.Configuration.UserCard.IUserCardLowScale
        , VFP.Forms.Configuration.UserCard.IUserCardConfiguration
        , VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated
        , VFP.Forms.Configuration.General.ISetpointChangeMaskTime
        , VFP.Forms.Configuration.General.IUnlockedFaultLatchState
        , VFP.Forms.Configuration.ConfigFile.IDeviceConfig
        , VFP.Forms.Configuration.SyncTech.ISyncTech
        , VFP.Forms.SmithChart.ISmithChart
        , VFP.Forms.Logging.ILogging
        , VFP.Forms.Monitor.IMonitor
        , VFP.Forms.Statistics.IStatisticsDisplay
        , VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow
        , VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode
        , VFP.Forms.FastDAQ.IFastDAQ
        , VFP.Forms.Technical.PIN.IPINEdit
        , VFP.Forms.Technical.ControlLoop.ILoopOperation
        , VFP.Forms.Technical.ControlLoop.IDACSlider
        , VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC
        , VFP.Forms.Technical.SPIBusADCData.IMainBoostADC
        , VFP.Forms.Technical.SPIBusADCData.IBuckADC
        , VFP.Forms.Technical.SPIBusADCData.IRFControlADC
        , VFP.Forms.Technical.Measurement.IMeasurementData
        , VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors
        , VFP.Forms.Technical.UserCard.IUserCardBase
        , VFP.Forms.Technical.UserCard.IInputLatchData
        , VFP.Forms.Technical.UserCard.IOutputLatchData
        , VFP.Forms.Technical.UserCard.IUserCardSetpointInput
        , VFP.Forms.Technical.UserCard.IUserCardDCBiasInput
        , VFP.Forms.Technical.UserCard.IForwardPowerDAC
        , VFP.Forms.Technical.UserCard.IReflectedPowerDAC
        , VFP.Forms.Technical.UserCard.IDeliveredPowerDAC
        , VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor
        , VFP.Forms.Technical.Thermistor.IBoostThermistor
        , VFP.Forms.Technical.Thermistor.IBuckThermistor
        , VFP.Forms.Technical.Thermistor.IRFControlThermistor
        , VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing
        , VFP.Forms.Technical.DMA.IDCSectionFPGA
        , VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState
        , VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV
        , VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics
        , VFP.Forms.Technical.Fan.IFanOperation4
        , VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand
        , VFP.Forms.Technical.Fan.IFanAirFlow
        , VFP.Forms.Technical.LEDPanel.ILEDPanel
        , VFP.Forms.Technical.DCSection.IACLine3Phase
        , VFP.Forms.Technical.DCSection.IDCVoltageCurrent
        , VFP.Forms.Technical.CEX.IPhaseOffsetCalibration
        , VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor
        , VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue
        , VFP.Forms.Technical.DCFaultLog.IDCFaultLog
        , VFP.Forms.EEPROM.IEEPROMDigitalSignature
        , VFP.Forms.EEPROM.IEEPROM
        , VFP.Forms.TuningLog.ITuningLogDualPulsing
        , VFP.Forms.TuningLog.ITuningLog
        , VFP.Forms.SweepLog.ISweepLog
        , VFP.Forms.ResetStatistics.IResetStatistics
        , VFP.Forms.DataLogging.IDataLogging
        , VFP.Forms.DataLogging.IInternalLogging
        , VFP.Forms.DataLogging.ILoggingEvent
        , VFP.Forms.DataLogging.ICommunicationLogging
        , VFP.Forms.ConfigFileEditor.IConfigFile
        , VFP.Forms.EasyButton.IEasyButtonConfigFile
        , VFP.Forms.EasyButton.IEasyButton
        , VFP.Forms.AutoRun.IAutoRunDualPulsing
        , VFP.Forms.AutoRun.IAutoRun
    {
        // Subcommand 64 reads two 16-bit edge ramp times. Its single selector 1 is written as a
        // byte rather than as the 16-bit word most other reads in this file send. The reply holds
        // the state 1 time at bytes 0–1 and the state 0 time at bytes 2–3.
        public virtual int GetFrequencyEdgeRampTime(out UInt16 state1Time, out UInt16 state0Time)
        {
            // Both outputs are zeroed before the exchange, so a failed call hands back 0s rather
            // than stale values; out parameters must be assigned on every return path anyway.
            state1Time = 0;
            state0Time = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 64;

            cmd.WriteByte(1);
            // A non-zero result from Comm.Execute is passed straight back and the reply is not
            // parsed, so the zeroed outputs stand.
            int err = Comm.Execute(cmd, true);
            if (0 != err)
            {
                return err;
            }

            // BitConverter decodes in the machine's byte order, usually little-endian, so reply
            // bytes 0x10 0x00 read as 16. A reply shorter than 4 bytes makes these calls throw
            // instead of returning an error code.
            state1Time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            state0Time = BitConverter.ToUInt16(cmd.ReceivedData, 2);

            return err;
        }
        // Subcommand 65 serves four measured-pulse reads that differ only in the 16-bit selector:
        // 0 here for PSync in, 1 for RF output, 2 for PSync in burst, and 3 for the state output
        // delays.
        public virtual int GetMeasuredPulsingParametersPSyncIn(out UInt32 frequency, out UInt16 dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 65;

            // Selector 0 picks the PSync input measurement from subcommand 65.
            cmd.WriteUShort(0); // param1

            int err = Comm.Execute(cmd, true);
            if (0 != err)
            {
                return err;
            }

            // The reply carries a 32-bit frequency at bytes 0–3 and a 16-bit duty cycle at bytes
            // 4–5, so at least 6 bytes must come back.
            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            return err;
        }
        // This is the same exchange as the PSync in read, but selector 1 asks for the RF output
        // measurement. The reply layout is identical: a 32-bit frequency, then a 16-bit duty
        // cycle.
        public virtual int GetMeasuredPulsingParametersRFOutput(out UInt32 frequency, out UInt16 dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 65;
            // Selector 1 makes the only difference from the PSync in request.
            cmd.WriteUShort(1);

            int err = Comm.Execute(cmd, true);
            if (0 != err)
            {
                return err;
            }
            // Frequency comes from bytes 0–3 and duty cycle from bytes 4–5, as in the other
            // subcommand 65 reads.
            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            return err;
        }
        // Selector 2 on subcommand 65 reads the burst measurement on PSync in. It uses the same
        // 6-byte frequency and duty cycle layout as selectors 0 and 1.
        public virtual int GetMeasuredPulsingParametersPSyncInBurst(out UInt32 frequency, out UInt16 dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 65;

            cmd.WriteUShort(2); // param1

            int err = Comm.Execute(cmd, true);
            if (0 != err)
            {
                return err;
            }

            // The offsets match the other frequency and duty cycle reads: a 32-bit value at 0 and
            // a 16-bit value at 4.
            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 4);

            return err;
        }
        // Selector 3 on subcommand 65 returns a different layout from selectors 0–2: two 16-bit
        // delays instead of a 32-bit frequency plus a duty cycle.
        public virtual int GetMeasuredPulsingParametersStateRFOutputDelays(out UInt16 state1Delay, out UInt16 state0Delay)
        {
            state1Delay = 0;
            state0Delay = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 65; // data byte 0

            cmd.WriteUShort(3);
            int err = Comm.Execute(cmd, true);
            if (0 != err)
            {
                return err;
            }
            // The state 1 delay is at bytes 0–1 and the state 0 delay at bytes 2–3, so only 4
            // reply bytes are read.
            state1Delay = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            state0Delay = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            return err;
        }
        // Subcommand 68 with no payload reads the statistics time window. Because window is ref
        // and is assigned only after success, a failed call leaves the caller's value untouched.
        public virtual int GetStatisticsTimeWindow(ref UInt16 window)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 68;

            int err = Comm.Execute(cmd, true);
            if (0 != err)
            {
                return err;
            }
            // A single 16-bit value is read from bytes 0–1.
            window = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return err;
        }
        // Subcommand 69 with selector 1 reads the pulse frequency warning threshold. Selector 2,
        // used by the next method, reads the duty cycle threshold through the same exchange.
        public virtual int GetPulseFrequencyWarningThreshold(out UInt16 threshold)
        {
            threshold = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 69;// data byte 0
            cmd.WriteUShort(1);

            int err = Comm.Execute(cmd, true);
            if (0 != err)
            {
                return err;
            }
            // The threshold is a 16-bit value at reply bytes 0–1.
            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return err;
        }
        // Same subcommand 69 exchange as the frequency threshold; only the selector differs (2
        // instead of 1).
        public virtual int GetPulseDutyCycleWarningThreshold(out UInt16 threshold)
        {
            threshold = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 69;// data byte 0
            cmd.WriteUShort(2);

            int err = Comm.Execute(cmd, true);
            if (0 != err)
            {
                return err;
            }
            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return err;
        }
        // Subcommand 70 with selector 1 returns the pulsing measurement status as a 9-byte record:
        // two 16-bit error values followed by five single-byte flags or levels.
        public virtual int GetPulsingMeasurementErrorsAndWarnings(
            out UInt16 freqError,
            out UInt16 dutyError,
            out byte freqWarning,
            out byte dutyWarning,
            out byte freqFault,
            out byte dutyFault,
            out byte hiPowerFault)
        {
            // All seven outputs are cleared first, so a failed exchange reports zero errors,
            // warnings and faults rather than leaving outputs unset.
            freqError = 0;
            dutyError = 0;
            freqWarning = 0;
            dutyWarning = 0;
            freqFault = 0;
            dutyFault = 0;
            hiPowerFault = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 70;// data byte 0
            cmd.WriteUShort(1);

            int err = Comm.Execute(cmd, true);
            if (0 != err)
            {
                return err;
            }
            // Layout trace: bytes 0–1 hold the frequency error, 2–3 the duty error, 4 the
            // frequency warning, 5 the duty warning, 6 the frequency fault, 7 the duty fault and 8
            // the high-power fault. A reply shorter than 9 bytes throws on the indexer.
            freqError = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            dutyError = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            freqWarning = cmd.ReceivedData[4];
            dutyWarning = cmd.ReceivedData[5];
            freqFault = cmd.ReceivedData[6];
            dutyFault = cmd.ReceivedData[7];
            hiPowerFault = cmd.ReceivedData[8];

            return err;
        }
        // Subcommand 71 with no payload reads the pulse frequency and duty sample count into a ref
        // value that is kept on failure.
        public virtual int GetStatisticsPulseFreqDutySampleCount(ref UInt16 count)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 71;// data byte 0

            int err = Comm.Execute(cmd, true);
            if (0 != err)
            {
                return err;
            }
            count = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return err;
        }
        // Subcommand 72 with no payload reads the user card low scale. lowScale is zeroed first,
        // so failure yields 0.
        public virtual int GetUserCardLowScale(out UInt16 lowScale)
        {
            lowScale = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 72;// data byte 0

            int err = Comm.Execute(cmd, true);
            if (0 != err)
            {
                return err;
            }
            lowScale = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return err;
        }
        // Subcommand 73 with selector 0 reads the statistics pulse mask mode. Selectors 1–8 on the
        // same subcommand are used by the two mask time methods that follow.
        public virtual int GetStatisticsPulseMaskMode(ref UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 73;

            cmd.WriteUShort(0);
            int err = Comm.Execute(cmd, true);
            if (0 != err)
            {
                return err;
            }
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return err;
        }
        // The state and mode pair selects one of four requested mask time selectors on subcommand
        // 73. The actual mask time method below uses the next higher selector for each pair.
        public virtual int GetRequestedStatisticsPulseMaskTime(ref UInt16 time, int state, int mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 73;

            // Only state 1 takes this branch; any other state, including 0 or -1, is treated as
            // state 0. Likewise, any mode other than 0 picks the second selector. For example,
            // state 1 with mode 0 sends 1, state 1 with mode 3 sends 5, state 0 with mode 0 sends
            // 3, and state 2 with mode 1 sends 7.
            if (state == 1)
            {
                if (mode == 0) { cmd.WriteUShort(1); }
                else { cmd.WriteUShort(5); }
            }
            else { if (mode == 0) { cmd.WriteUShort(3); }
                else { cmd.WriteUShort(7); }
            }
            int err = Comm.Execute(cmd, true);
            if (0 != err)
            {
                return err;
            }
            // The mask time comes back as a 16-bit value at bytes 0–1 whichever selector was sent.
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return err;
        }
        // This mirrors the requested mask time read, but each selector is one higher: state 1
        // sends 2 or 6 and other states send 4 or 8. For example, state 0 with mode 1 sends 8,
        // where the requested read sent 7.
        public virtual int GetActualStatisticsPulseMaskTime(ref UInt16 time, int state, int mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 73;

            if (state == 1)
            {
                // For state 1, mode 0 sends 2 and any other mode sends 6.
                if (mode == 0) { cmd.WriteUShort(2); }
                else { cmd.WriteUShort(6); }
            }
            else
            {
                // Every state other than 1 lands here: mode 0 sends 4 and any other mode sends 8.
                if (mode == 0) { cmd.WriteUShort(4); }
                else { cmd.WriteUShort(8); }
            }
            int err = Comm.Execute(cmd, true);
            if (0 != err)
            {
                return err;
            }
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return err;
        }
        // Subcommand 74 with selector 1 reads the statistics sample rate as 16 bits; rate keeps
        // the caller's value on failure.
        public virtual int GetStatisticsSampleRate(ref UInt16 rate)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 74;
            cmd.WriteUShort(1);

            int err = Comm.Execute(cmd, true);
            if (0 != err)
            {
                return err;
            }
            rate = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return err;
        }
        // Subcommand 75 with selector 1 reads the general statistics sample count. The pulsing
        // sample count below uses selector 2 on the same subcommand.
        public virtual int GetStatisticsSampleCount(ref UInt16 count)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 75;// data byte 0
            cmd.WriteUShort(1);

            int err = Comm.Execute(cmd, true);
            if (0 != err)
            {
                return err;
            }
            count = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return err;
        }
        // Same subcommand 75 exchange as the general sample count, with selector 2 for the pulsing
        // count.
        public virtual int GetStatisticsPulsingSampleCount(ref UInt16 count)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 75;// data byte 0
            cmd.WriteUShort(2);

            int err = Comm.Execute(cmd, true);
            if (0 != err)
            {
                return err;
            }
            count = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return err;
        }
        // Subcommand 76 covers five fast ignition values chosen by selectors 1–5: start delay, max
        // tuning count, step time, step minimum and step maximum. Each is read as 32 bits from
        // bytes 0–3.
        public virtual int GetFastIgnitionStartDelay(ref UInt32 delay)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 76;// data byte 0
            cmd.WriteUShort(1);

            int err = Comm.Execute(cmd, true);
            if (0 != err)
            {
                return err;
            }
            delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return err;
        }
        // Selector 2 on subcommand 76 reads the maximum tuning count as a 32-bit value.
        public virtual int GetFastIgnitionMaxTuningCount(ref UInt32 count)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 76;// data byte 0
            cmd.WriteUShort(2);

            int err = Comm.Execute(cmd, true);
            if (0 != err)
            {
                return err;
            }
            count = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return err;
        }
        // Selector 3 on subcommand 76 reads the tuning step time.
        public virtual int GetFastIgnitionTuningStepTime(ref UInt32 time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 76;// data byte 0
            cmd.WriteUShort(3);

            int err = Comm.Execute(cmd, true);
            if (0 != err)
            {
                return err;
            }
            time = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return err;
        }
        // Selector 4 on subcommand 76 reads the lower step bound; selector 5, below, reads the
        // upper one.
        public virtual int GetFastIgnitionStepMinimum(ref UInt32 minimum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 76;// data byte 0
            cmd.WriteUShort(4);

            int err = Comm.Execute(cmd, true);
            if (0 != err)
            {
                return err;
            }
            minimum = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return err;
        }
        // Selector 5 on subcommand 76 reads the upper step bound as 32 bits.
        public virtual int GetFastIgnitionStepMaximum(ref UInt32 maximum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 76;// data byte 0
            cmd.WriteUShort(5);

            int err = Comm.Execute(cmd, true);
            if (0 != err)
            {
                return err;
            }
            maximum = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return err;
        }
        // Subcommand 77 with no payload returns three 16-bit delays. Minimum is at bytes 0–1,
        // maximum at 2–3 and inflection at 4–5, so 6 reply bytes are needed.
        public virtual int GetPulsingMeasurementDelays(out UInt16 minimum, out UInt16 maximum, out UInt16 inflection)
        {
            minimum = 0;
            maximum = 0;
            inflection = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 77;
            int err = Comm.Execute(cmd, true);
            if (0 != err)
            {
                return err;
            }
            minimum = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            maximum = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            inflection = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            return err;
        }
        // State maps to the subcommand 78 selector as follows: 1 sends 1, 0 sends 2, and any other
        // value sends 0. For example, state 5 sends 0.
        public virtual int GetFrequencyStepDirection(int state, ref UInt16 dir)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 78;
            if (state == 1)
            {
                cmd.WriteUShort(1);
            }
            else if (state == 0)
            {
                cmd.WriteUShort(2);
            }
            else
            {
                cmd.WriteUShort(0);
            }
            int err = Comm.Execute(cmd, true);
            if (0 != err)
            {
                return err;
            }
            // The direction comes back as a 16-bit value; dir keeps the caller's value if the
            // exchange fails.
            dir = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return err;
        }
        // Subcommand 83 with selector 1 returns the skip frequency range as two 32-bit values. The
        // minimum is at bytes 0–3 and the maximum at bytes 4–7, so 8 reply bytes are read.
        public virtual int GetSweepSkipFrequencyRange(ref UInt32 minimum, ref UInt32 maximum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 83;
            cmd.WriteUShort(1);

            int err = Comm.Execute(cmd, true);
            if (0 != err)
            {
                return err;
            }
            else
            {
                // Both refs are written only on success, so a failure leaves the caller's pair
                // unchanged rather than half updated.
                minimum = BitConverter.ToUInt32(cmd.ReceivedData, 0);
                maximum = BitConverter.ToUInt32(cmd.ReceivedData, 4);
            }
            return err;
        }
        // Subcommand 86 with no payload reads the statistics acquisition mode as 16 bits.
        public virtual int GetStatisticsAcquisitionMode(ref UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 86;
            int err = Comm.Execute(cmd, true);
            if (0 != err)
            {
                return err;
            }
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return err;
        }
        // Unlike the fixed-selector reads, the caller's externalReg is sent as the 16-bit
        // selector, so whatever register number is passed goes to the device as is. num is zeroed
        // first and filled from reply bytes 0–3.
        public virtual int GetUserCardNumberExternalFeedbackInputs(UInt16 externalReg, out UInt32 num)
        {
            num = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 88;
            cmd.WriteUShort(externalReg);

            int err = Comm.Execute(cmd, true);
            if (0 != err)
            {
                return err;
            }
            num = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return err;
        }
        // Subcommand 89 takes a two-byte payload: a parameter index, then a state byte. Index 0
        // here reads the tuning mode. The state byte is 2 when state is 0 and 0 for every other
        // value, so 1, 5 or -1 all send 0.
        public virtual int GetModelBasedTuningMode(int state, ref UInt32 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 89;
            // The parameter index must be written before the state byte; swapping the two writes
            // changes which parameter the request names.
            cmd.WriteByte(0);
            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(0);
            }
            int err = Comm.Execute(cmd, true);
            if (0 != err)
            {
                return err;
            }
            // The mode is read as an unsigned 32-bit value from bytes 0–3 and kept unchanged on
            // failure.
            mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return err;
        }
        // Parameter index 1 on subcommand 89 reads the reference angle. It uses the same state
        // byte rule: 2 for state 0, otherwise 0.
        public virtual int GetModelBasedReferenceAngle(int state, ref UInt32 angle)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 89;
            cmd.WriteByte(1);
            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(0);
            }
            int err = Comm.Execute(cmd, true);
            if (0 != err)
            {
                return err;
            }
            angle = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return err;
        }
        // Parameter index 2 on subcommand 89 reads the loop coefficient as an unsigned 32-bit
        // value.
        public virtual int GetModelBasedLoopCoefficient(int state, ref UInt32 coefficient)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 89;
            cmd.WriteByte(2);
            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(0);
            }
            int err = Comm.Execute(cmd, true);
            if (0 != err)
            {
                return err;
            }
            coefficient = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return err;
        }
        // Parameter index 3 reads the detune angle, which is decoded as signed. Reply bytes FF FF
        // FF FF give -1 here, where the unsigned reads would give 4294967295.
        public virtual int GetModelBasedDetuneAngle(int state, ref int angle)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 89;
            cmd.WriteByte(3);
            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(0);
            }
            int err = Comm.Execute(cmd, true);
            if (0 != err)
            {
                return err;
            }
            // ToInt32 rather than ToUInt32 keeps negative angles negative.
            angle = BitConverter.ToInt32(cmd.ReceivedData, 0);
            return err;
        }
        // Parameter index 4 on subcommand 89 reads the initial gamma threshold as unsigned 32
        // bits.
        public virtual int GetModelBasedInitialGammaThreshold(int state, ref UInt32 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 89;
            cmd.WriteByte(4);
            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(0);
            }
            int err = Comm.Execute(cmd, true);
            if (0 != err)
            {
                return err;
            }
            threshold = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return err;
        }
        // Parameter index 7 reads the detune angle in tenths, decoded as signed. For example, a
        // reply of -25 means the device returned -25 tenths.
        public virtual int GetModelBasedDetuneAngleTenths(int state, ref int angle)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 89;
            cmd.WriteByte(7);
            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(0);
            }
            int err = Comm.Execute(cmd, true);
            if (0 != err)
            {
                return err;
            }
            angle = BitConverter.ToInt32(cmd.ReceivedData, 0);
            return err;
        }
        // Parameter index 9 reads the ignition detune angle, also decoded as a signed 32-bit
        // value.
        public virtual int GetModelBasedIgnitionDetuneAngle(int state, ref int angle)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 89;
            cmd.WriteByte(9);
            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(0);
            }
            int err = Comm.Execute(cmd, true);
            if (0 != err)
            {
                return err;
            }
            angle = BitConverter.ToInt32(cmd.ReceivedData, 0);
            return err;
        }
        // Parameter index 10 on subcommand 89 reads the gamma reference point as unsigned 32 bits.
        public virtual int GetGammaReferencePoint(int state, ref UInt32 point)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 89;
            cmd.WriteByte(10);
            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(0);
            }
            int err = Comm.Execute(cmd, true);
            if (0 != err)
            {
                return err;
            }
            point = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return err;
        }
        // Parameter index 11 reads the real part of the gamma reference. It is signed, so values
        // below zero survive decoding.
        public virtual int GetGammaReferenceReal(int state, ref Int32 reference)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 89;
            cmd.WriteByte(11);
            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(0);
            }
            int err = Comm.Execute(cmd, true);
            if (0 != err)
            {
                return err;
            }
            reference = BitConverter.ToInt32(cmd.ReceivedData, 0);
            return err;
        }
        // Parameter index 12 reads the imaginary part of the gamma reference. Like the real part,
        // it is decoded with ToInt32.
        public virtual int GetGammaReferenceImaginary(int state, ref Int32 reference)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 89;
            cmd.WriteByte(12);
            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(0);
            }
            int err = Comm.Execute(cmd, true);
            if (0 != err)
            {
                return err;
            }
            reference = BitConverter.ToInt32(cmd.ReceivedData, 0);
            return err;
        }

        // Parameter index 13 on subcommand 89 reads the ignition duration as unsigned 32 bits.
        public virtual int GetModelBasedIgnitionDuration(int state, ref UInt32 duration)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 89;
            cmd.WriteByte(13);
            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(0);
            }
            int err = Comm.Execute(cmd, true);
            if (0 != err)
            {
                return err;
            }
            duration = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return err;
        }

        // Parameter index 15 on subcommand 89 reads the phase angle tolerance as unsigned 32 bits.
        public virtual int GetModelBasedPhaseAngleTolerance(int state, ref UInt32 tolerance)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 89;
            cmd.WriteByte(15);
            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(0);
            }
            int err = Comm.Execute(cmd, true);
            if (0 != err)
            {
                return err;
            }
            tolerance = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return err;
        }

        // Parameter index 16 on subcommand 89 reads the phase angle fault threshold with the same
        // state byte rule.
        public virtual int GetModelBasedPhaseAngleFaultThreshold(int state, ref UInt32 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 89;
            cmd.WriteByte(16);
            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(0);
            }
            int err = Comm.Execute(cmd, true);
            if (0 != err)
            {
                return err;
            }
            // The threshold is read from bytes 0–3 only after success; on failure the caller's
            // value is returned as passed in.
            threshold = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return err;
        }
    }
}
