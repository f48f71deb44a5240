/*
 * Reads pulsing warning thresholds, statistics settings, fast-ignition values, control-loop gains,
 * gamma references and model-based tuning values from the device, each through command 0xF8 and a
 * subcommand. Every getter follows one pattern: it builds an AEBusCmdData, sets the subcommand,
 * and may write a selector payload that picks one value out of that subcommand's group. It then
 * sends the request with Comm.Execute and decodes the reply bytes with BitConverter only when the
 * returned code is zero. No method calls another or keeps state between calls; the only thing they
 * share is Comm. Each returns the code from Comm.Execute, so zero means success.
 */
using AECommLibrary;
using System;

namespace VFP.Devices
{

    internal partial class Device_7436016_A00 : AEDevice, VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing, VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Main.Input.ISetpointDualLevelPulsing, VFP.Forms.Main.Input.ISetpoint, VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IExternalReadbackBias, VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFaultsWarnings, VFP.Forms.Main.IBasicViewDualPulsing, VFP.Forms.Main.IBasicViewStandard, VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasic, VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelDecoupledMinMaxPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IIgnitionMode, VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain, VFP.Forms.Configuration.Frequency.ISweepAutoFrequency, VFP.Forms.Configuration.Frequency.IFrequencySkip, VFP.Forms.Configuration.Frequency.IFrequencyTuningMode, VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyTuningMaxTimeMLP, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds, VFP.Forms.Configuration.Frequency.IFastIgnitionTuning, VFP.Forms.Configuration.Frequency.IFastIgnition, VFP.Forms.Configuration.Frequency.ITuningDelayEvent, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSecondState, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE, VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend, VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing, VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing, VFP.Forms.Configuration.Pulsing.IPulsingOutput, VFP.Forms.Configuration.Pulsing.IPulsingRamp, VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays, VFP.Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing, VFP.Forms.Configuration.Pulsing.IPulsingCapabilities, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParametersOutputDelaysFormat2, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState, VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits, VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode, VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold, VFP.Forms.Configuration.ArcManagement.IArcConfiguration, VFP.Forms.Configuration.ArcManagement.IArcStatus, VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.Network.INetwork, VFP.Forms.Configuration.ConfigFile.IDeviceConfig, VFP.Forms.Configuration.Recipe.IEditRecipeDualPulsingFinalOutputFreqDutyDefault, VFP.Forms.Configuration.Recipe.IEditRecipeDualPulsingFinalOutputFreqDuty, VFP.Forms.Configuration.IEditRecipeDualPulsingFinalOutput, VFP.Forms.Configuration.IEditRecipeDualPulsing, VFP.Forms.Configuration.IEditRecipe, VFP.Forms.Configuration.Recipe.IRecipeOperation, VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, VFP.Forms.Configuration.UserCard.IUserCardLowScale, VFP.Forms.Configuration.UserCard.IUserCardConfiguration, VFP.Forms.Configuration.CEX.ICexControl, VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer, VFP.Forms.Configuration.AutoStability.IAutoStabilityExtended, VFP.Forms.Configuration.AutoStability.IAutoStability, VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated, VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.IMD.IIMDControl, VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.PIN.ITemporaryPINEdit, VFP.Forms.Technical.PIN.IExtendedTemporaryPINEdit, VFP.Forms.Technical.PIN.IExtendedPINEdit, VFP.Forms.Configuration.PIN.IExtendedPINReadOnly, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, VFP.Forms.Technical.Fan.IFanSmokeDetector2, VFP.Forms.Technical.LEDPanel.ILEDPanel, VFP.Forms.Technical.DCSection.IACLine3Phase, VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration, VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary, VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive, VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IUserCardADC, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1, VFP.Forms.Technical.SPIBusADCData.IRFCBoardADCControl, VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, VFP.Forms.Technical.DMA.IRegisterEditor32BitDLP, VFP.Forms.Technical.DMA.IZynqRegisterSection, VFP.Forms.Configuration.ControlLoopGain.IControlLoopGainZenteno, VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter, VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientCombiner, VFP.Forms.Technical.Thermistor.IAirFlowCFM, VFP.Forms.Technical.Thermistor.IThermistorDeltaTemperature, VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection, VFP.Forms.Technical.UserCard.IUserCardBase, VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.UserCard.IUserCardSetpointInputUnsignedGain, VFP.Forms.Technical.UserCard.IUserCardDCBiasInputUnsignedGain, VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC, VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM, VFP.Forms.Logging.ILogging, VFP.Forms.SmithChart.ISmithChart, VFP.Forms.Statistics.IStatisticsDisplay, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode, VFP.Forms.Monitor.IMonitor, VFP.Forms.DataLogging.IDataLogging, VFP.Forms.DataLogging.IInternalLoggingWithStatus, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging, VFP.Forms.DataLogging.ICustomerInternalDataLogging, VFP.Forms.SweepLog.ISweepLogWithPSync, VFP.Forms.SweepLog.ISweepLog, VFP.Forms.TuningLog.ITuningLogDualPulsing, VFP.Forms.TuningLog.ITuningLog, VFP.Forms.FastDAQ.IFastDAQThresholdTriggersDebug, VFP.Forms.FastDAQ.IFastDAQThresholdTriggers, VFP.Forms.FastDAQ.IFastDAQ, VFP.Forms.ResetStatistics.IResetStatistics, VFP.Forms.AutoRun.IAutoRun, VFP.Forms.ConfigFileEditor.IConfigFile, VFP.Forms.EasyButton.IEasyButtonConfigFile, VFP.Forms.EasyButton.IEasyButton
    {

        // Subcommand 0x45 holds both pulse warning thresholds. Selector 1 here and selector 2 in
        // the duty-cycle getter below choose which threshold the device returns, so reading both
        // takes two separate round trips.
        public virtual int GetPulseFrequencyWarningThreshold(out ushort threshold)
        {
            // Zeroed first because an out parameter must be assigned on every path. A caller that
            // ignores the error code therefore sees 0 rather than an unassigned or stale value.
            threshold = 0;
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x45;
            data.WriteUShort(1);
            // Every call in this file passes true as the second argument. A nonzero result is
            // handed back unchanged and the reply buffer is never read.
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }
            // Reads bytes 0 and 1 of the reply as an unsigned 16-bit value in host byte order. A
            // reply shorter than two bytes makes BitConverter throw an exception instead of
            // producing an error code.
            threshold = BitConverter.ToUInt16(data.ReceivedData, 0);
            return error;
        }
        // Identical to the frequency threshold request except for selector 2. The decode and the
        // failure behaviour are the same.
        public virtual int GetPulseDutyCycleWarningThreshold(out ushort threshold)
        {
            threshold = 0;
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x45;
            data.WriteUShort(2);
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }
            threshold = BitConverter.ToUInt16(data.ReceivedData, 0);
            return error;
        }

        // Asks subcommand 0x46 with selector 1 for one packed status block and splits it into
        // seven outputs. The reply must hold at least nine bytes, otherwise the indexing below
        // throws.
        public virtual int GetPulsingMeasurementErrorsAndWarnings(out ushort freqError, out ushort dutyError, out byte freqWarning, out byte dutyWarning, out byte freqFault, out byte dutyFault, out byte hiPowerFault)
        {
            // All seven outputs are cleared before the exchange, so on a failed call every one of
            // them reads 0.
            freqError = 0;
            dutyError = 0;
            freqWarning = 0;
            dutyWarning = 0;
            freqFault = 0;
            dutyFault = 0;
            hiPowerFault = 0;
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x46;
            data.WriteUShort(1);
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }
            // Layout: bytes 0-1 hold the frequency error and bytes 2-3 the duty error, both 16-bit
            // in host order. Single bytes at offsets 4 to 8 hold, in order, the frequency warning,
            // duty warning, frequency fault, duty fault and high-power fault.
            freqError = BitConverter.ToUInt16(data.ReceivedData, 0);
            dutyError = BitConverter.ToUInt16(data.ReceivedData, 2);
            freqWarning = data.ReceivedData[4];
            dutyWarning = data.ReceivedData[5];
            freqFault = data.ReceivedData[6];
            dutyFault = data.ReceivedData[7];
            hiPowerFault = data.ReceivedData[8];
            return error;
        }
        // Unlike the out-parameter getters, this ref getter sends no selector payload. On failure
        // it leaves count at whatever the caller passed in, so callers must check the return value
        // before using count.
        public virtual int GetStatisticsPulseFreqDutySampleCount(ref ushort count)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x47;
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }
            count = BitConverter.ToUInt16(data.ReceivedData, 0);
            return error;
        }
        // Subcommand 0x48 is sent with an empty payload. lowScale is zeroed beforehand so it reads
        // 0 when the exchange fails.
        public virtual int GetUserCardLowScale(out ushort lowScale)
        {
            lowScale = 0;
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x48;
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }
            lowScale = BitConverter.ToUInt16(data.ReceivedData, 0);
            return error;
        }
        // Selector 0 of subcommand 0x49 returns the mask mode. The nonzero selectors of the same
        // subcommand, used by the four mask-time getters below, return times instead.
        public virtual int GetStatisticsPulseMaskMode(ref ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x49;
            // An explicit selector 0 is written here, whereas subcommands 0x47 and 0x48 are sent
            // with no payload at all.
            data.WriteUShort(0);
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }
            mode = BitConverter.ToUInt16(data.ReceivedData, 0);
            return error;
        }
        // Maps state and mode to one of four odd selectors of subcommand 0x49. The matching
        // actual-time getter uses the next higher number for each case. Any state other than 1,
        // not only 0, takes the outer else branch, and any nonzero mode counts as the same case as
        // mode 1.
        public virtual int GetRequestedStatisticsPulseMaskTime(ref ushort time, int state, int mode)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x49;
            // Example: state 1 with mode 0 sends 1, and state 1 with mode 3 sends 5. State 0 with
            // mode 0 sends 3, and state 2 with mode 1 sends 7.
            if (state == 1)
            {
                if (mode == 0)
                {
                    data.WriteUShort(1);
                }
                else
                {
                    data.WriteUShort(5);
                }
            }
            else
            {
                if (mode == 0)
                {
                    data.WriteUShort(3);
                }
                else
                {
                    data.WriteUShort(7);
                }
            }
            // time is written only after a zero error code, so a failed request leaves the
            // caller's value untouched.
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }
            time = BitConverter.ToUInt16(data.ReceivedData, 0);
            return error;
        }
        // Mirrors the requested-time getter with selectors one higher: 2, 6, 4 and 8 for the same
        // state and mode cases. Requested and actual values for one case therefore always sit in
        // adjacent selectors.
        public virtual int GetActualStatisticsPulseMaskTime(ref ushort time, int state, int mode)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x49;
            // Example: state 0 with mode 5 falls into the inner else and sends 8, the partner of
            // requested selector 7. State 1 with mode 0 sends 2, the partner of 1.
            if (state == 1)
            {
                if (mode == 0)
                {
                    data.WriteUShort(2);
                }
                else
                {
                    data.WriteUShort(6);
                }
            }
            else
            {
                if (mode == 0)
                {
                    data.WriteUShort(4);
                }
                else
                {
                    data.WriteUShort(8);
                }
            }
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }
            time = BitConverter.ToUInt16(data.ReceivedData, 0);
            return error;
        }
        // Reflected-power mask times continue the 0x49 numbering after the eight pulse mask
        // selectors. State 1 sends 9 and any other state sends 11.
        public virtual int GetRequestedStatisticsReflectedPowerPulseMaskTime(ref ushort time, int state)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x49;
            if (state == 1)
            {
                data.WriteUShort(9);
            }
            else
            {
                data.WriteUShort(11);
            }
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }
            time = BitConverter.ToUInt16(data.ReceivedData, 0);
            return error;
        }
        // Sends 10 for state 1 and 12 for any other state. Each is one above the requested
        // reflected-power selector for the same state, matching the pairing used for the pulse
        // mask times.
        public virtual int GetActualStatisticsReflectedPowerPulseMaskTime(ref ushort time, int state)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x49;
            if (state == 1)
            {
                data.WriteUShort(10);
            }
            else
            {
                data.WriteUShort(12);
            }
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }
            time = BitConverter.ToUInt16(data.ReceivedData, 0);
            return error;
        }
        // Subcommand 0x4A with selector 1. rate keeps the caller's value whenever Comm.Execute
        // reports an error.
        public virtual int GetStatisticsSampleRate(ref ushort rate)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x4A;
            data.WriteUShort(1);
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }
            rate = BitConverter.ToUInt16(data.ReceivedData, 0);
            return error;
        }
        // Subcommand 0x4B groups the sample counts: selector 1 here and selector 2 in the pulsing
        // sample count getter below.
        public virtual int GetStatisticsSampleCount(ref ushort count)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x4B;
            data.WriteUShort(1);
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }
            count = BitConverter.ToUInt16(data.ReceivedData, 0);
            return error;
        }
        // Same request as the general sample count except for selector 2. The reply is decoded the
        // same way, from its first two bytes.
        public virtual int GetStatisticsPulsingSampleCount(ref ushort count)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x4B;
            data.WriteUShort(2);
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }
            count = BitConverter.ToUInt16(data.ReceivedData, 0);
            return error;
        }
        // Subcommand 0x4C selectors 1 to 5 cover the fast-ignition settings. The request carries a
        // 16-bit selector, but the reply is decoded as a 32-bit unsigned value.
        public virtual int GetFastIgnitionStartDelay(ref uint delay)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x4C;
            data.WriteUShort(1);
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }
            // Reads bytes 0 to 3 in host byte order. A reply shorter than four bytes makes
            // BitConverter throw.
            delay = BitConverter.ToUInt32(data.ReceivedData, 0);
            return error;
        }
        // Selector 2, decoded as 32 bits just like the start delay.
        public virtual int GetFastIgnitionMaxTuningCount(ref uint count)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x4C;
            data.WriteUShort(2);
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }
            count = BitConverter.ToUInt32(data.ReceivedData, 0);
            return error;
        }
        // Selector 3. time is left unchanged when the error code is nonzero.
        public virtual int GetFastIgnitionTuningStepTime(ref uint time)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x4C;
            data.WriteUShort(3);
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }
            time = BitConverter.ToUInt32(data.ReceivedData, 0);
            return error;
        }
        // Selectors 4 and 5 of subcommand 0x4C return the step bounds.
        public virtual int GetFastIgnitionStepMinimum(ref uint minimum)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x4C;
            data.WriteUShort(4);
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }
            // Decoded like the other 0x4C values, from the first four reply bytes.
            minimum = BitConverter.ToUInt32(data.ReceivedData, 0);
            return error;
        }
        // Each bound is fetched in a separate round trip, so a caller that needs both the minimum
        // and the maximum makes two calls and gets two error codes.
        public virtual int GetFastIgnitionStepMaximum(ref uint maximum)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x4C;
            data.WriteUShort(5);
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }
            maximum = BitConverter.ToUInt32(data.ReceivedData, 0);
            return error;
        }
        // Subcommand 0x4D returns three 16-bit values in one reply with no selector. Minimum sits
        // at byte 0, maximum at byte 2 and inflection at byte 4, so at least six bytes are needed.
        public virtual int GetPulsingMeasurementDelays(out ushort minimum, out ushort maximum, out ushort inflection)
        {
            // Cleared so that all three outputs read 0 if the exchange fails.
            minimum = 0;
            maximum = 0;
            inflection = 0;
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x4D;
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }
            minimum = BitConverter.ToUInt16(data.ReceivedData, 0);
            maximum = BitConverter.ToUInt16(data.ReceivedData, 2);
            inflection = BitConverter.ToUInt16(data.ReceivedData, 4);
            return error;
        }
        // The parameter order differs here: state comes first and the ref value second, unlike the
        // statistics mask getters, which take the ref value first.
        public virtual int GetFrequencyStepDirection(int state, ref ushort dir)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x4E;
            // State 1 sends selector 1 and state 0 sends selector 2. Any other state, such as -1
            // or 2, falls through to selector 0.
            if (state == 1)
            {
                data.WriteUShort(1);
            }
            else if (state == 0)
            {
                data.WriteUShort(2);
            }
            else
            {
                data.WriteUShort(0);
            }
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }
            dir = BitConverter.ToUInt16(data.ReceivedData, 0);
            return error;
        }
        // Subcommand 0x4F selects a control-loop gain by a 16-bit selector. This file reads
        // selectors 1, 3, 4, 5 and 6, each through its own getter, and each decodes the first two
        // reply bytes.
        public virtual int GetControlLoopGainFwdDelPowerDCRail(ref ushort gain)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x4F;
            data.WriteUShort(1);
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }
            gain = BitConverter.ToUInt16(data.ReceivedData, 0);
            return error;
        }
        // Selector 3 of 0x4F. gain keeps its incoming value on a nonzero error code.
        public virtual int GetControlLoopGainDCBiasCDCRail(ref ushort gain)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x4F;
            data.WriteUShort(3);
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }
            gain = BitConverter.ToUInt16(data.ReceivedData, 0);
            return error;
        }
        // Selector 4, with the same 16-bit decode as the other gain getters.
        public virtual int GetControlLoopGainDCBiasCBiasDAC(ref ushort gain)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x4F;
            data.WriteUShort(4);
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }
            gain = BitConverter.ToUInt16(data.ReceivedData, 0);
            return error;
        }
        // Selector 5. On failure, gain keeps the value the caller passed in.
        public virtual int GetControlLoopGainDCBiasCDCRailEtherCAT(ref ushort gain)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x4F;
            data.WriteUShort(5);
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }
            gain = BitConverter.ToUInt16(data.ReceivedData, 0);
            return error;
        }
        // Selector 6, the last of the 0x4F gains read in this file.
        public virtual int GetControlLoopGainDCBiasCBiasDACEtherCAT(ref ushort gain)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x4F;
            data.WriteUShort(6);
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }
            gain = BitConverter.ToUInt16(data.ReceivedData, 0);
            return error;
        }
        // Subcommand 0x51 needs no selector. mode is read from the first two reply bytes, and only
        // when the call succeeds.
        public virtual int GetGammaAverageMaskMode(ref ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x51;
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }
            mode = BitConverter.ToUInt16(data.ReceivedData, 0);
            return error;
        }
        // One selector-1 request to 0x53 returns both bounds: minimum from bytes 0 to 3 and
        // maximum from bytes 4 to 7, so the reply needs eight bytes. Neither ref is written before
        // the error check, so both keep their old values on failure.
        public virtual int GetSweepSkipFrequencyRange(ref uint minimum, ref uint maximum)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x53;
            data.WriteUShort(1);
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }
            minimum = BitConverter.ToUInt32(data.ReceivedData, 0);
            maximum = BitConverter.ToUInt32(data.ReceivedData, 4);
            return error;
        }
        // Subcommand 0x56 is sent with an empty payload, and mode is read from the first two reply
        // bytes.
        public virtual int GetStatisticsAcquisitionMode(ref ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x56;
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }
            mode = BitConverter.ToUInt16(data.ReceivedData, 0);
            return error;
        }
        // The caller's externalReg is sent unchanged as the 16-bit selector, so which count comes
        // back depends entirely on that value. num is zeroed first for the failure path, and the
        // reply is decoded as 32 bits.
        public virtual int GetUserCardNumberExternalFeedbackInputs(UInt16 externalReg, out UInt32 num)
        {
            num = 0;
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x58;
            data.WriteUShort(externalReg);
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }
            num = BitConverter.ToUInt32(data.ReceivedData, 0);
            return error;
        }
        // Subcommand 0x59 takes a two-byte payload rather than a 16-bit selector: a parameter
        // index byte, here 0, followed by a state byte. Every getter from here through
        // GetModelBasedInitialGammaThresholdTimer follows this shape with a different index.
        public virtual int GetModelBasedTuningMode(int state, ref uint mode)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x59;
            data.WriteByte(0);
            // State 0 sends 2 and every other state sends 0. For example, state 1 gives the
            // payload bytes 0, 0 and state 0 gives 0, 2.
            if (state == 0)
            {
                data.WriteByte(2);
            }
            else
            {
                data.WriteByte(0);
            }
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }
            mode = BitConverter.ToUInt32(data.ReceivedData, 0);
            return error;
        }
        // Index 1 of 0x59. Unlike the detune angle, this angle is decoded as unsigned.
        public virtual int GetModelBasedReferenceAngle(int state, ref uint angle)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x59;
            data.WriteByte(1);
            if (state == 0)
            {
                data.WriteByte(2);
            }
            else
            {
                data.WriteByte(0);
            }
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }
            angle = BitConverter.ToUInt32(data.ReceivedData, 0);
            return error;
        }
        // Index 2. The state byte follows the same rule: 2 for state 0, 0 for anything else.
        public virtual int GetModelBasedLoopCoefficient(int state, ref uint coefficient)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x59;
            data.WriteByte(2);
            if (state == 0)
            {
                data.WriteByte(2);
            }
            else
            {
                data.WriteByte(0);
            }
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }
            coefficient = BitConverter.ToUInt32(data.ReceivedData, 0);
            return error;
        }
        // Index 3. Unlike its neighbours, the reply is read as a signed Int32, so this angle can
        // come back negative.
        public virtual int GetModelBasedDetuneAngle(int state, ref Int32 angle)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x59;
            data.WriteByte(3);
            if (state == 0)
            {
                data.WriteByte(2);
            }
            else
            {
                data.WriteByte(0);
            }
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }
            angle = BitConverter.ToInt32(data.ReceivedData, 0);
            return error;
        }
        // Index 4. The reply is a 32-bit unsigned value taken from bytes 0 to 3.
        public virtual int GetModelBasedInitialGammaThreshold(int state, ref uint threshold)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x59;
            data.WriteByte(4);
            if (state == 0)
            {
                data.WriteByte(2);
            }
            else
            {
                data.WriteByte(0);
            }
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }
            threshold = BitConverter.ToUInt32(data.ReceivedData, 0);
            return error;
        }
        // Index 10, with the same state byte rule: state 0 maps to 2 and anything else to 0.
        public virtual int GetGammaReferencePoint(int state, ref uint point)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x59;
            data.WriteByte(10);
            if (state == 0)
            {
                data.WriteByte(2);
            }
            else
            {
                data.WriteByte(0);
            }
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }
            point = BitConverter.ToUInt32(data.ReceivedData, 0);
            return error;
        }
        // Index 11 returns the real part and index 12, in the next getter, the imaginary part.
        // Both are decoded as signed 32-bit values, so building the full reference takes two
        // requests.
        public virtual int GetGammaReferenceReal(int state, ref Int32 reference)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x59;
            data.WriteByte(11);
            if (state == 0)
            {
                data.WriteByte(2);
            }
            else
            {
                data.WriteByte(0);
            }
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }
            reference = BitConverter.ToInt32(data.ReceivedData, 0);
            return error;
        }
        // Index 12, decoded as signed just like the real part.
        public virtual int GetGammaReferenceImaginary(int state, ref Int32 reference)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x59;
            data.WriteByte(12);
            if (state == 0)
            {
                data.WriteByte(2);
            }
            else
            {
                data.WriteByte(0);
            }
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }
            reference = BitConverter.ToInt32(data.ReceivedData, 0);
            return error;
        }
        // Index 22 of 0x59, decoded as unsigned 32 bits.
        public virtual int GetModelBasedSecondStateGammaThreshold(int state, ref uint threshold)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x59;
            data.WriteByte(22);
            if (state == 0)
            {
                data.WriteByte(2);
            }
            else
            {
                data.WriteByte(0);
            }
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }
            threshold = BitConverter.ToUInt32(data.ReceivedData, 0);
            return error;
        }
        // Index 23. The 32-bit unsigned reply is written into threshold only on success.
        public virtual int GetModelBasedInitialGammaThresholdTimer(int state, ref uint threshold)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x59;
            data.WriteByte(23);
            if (state == 0)
            {
                data.WriteByte(2);
            }
            else
            {
                data.WriteByte(0);
            }
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }
            threshold = BitConverter.ToUInt32(data.ReceivedData, 0);
            return error;
        }
        // Subcommand 0x5D uses WriteShort, a signed 16-bit selector. State 0 sends 0 and any other
        // state sends 1.
        public virtual int GetFixedFrequencyRampTime(int state, ref ushort time)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x5D;
            if (state == 0)
            {
                data.WriteShort(0);
            }
            else
            {
                data.WriteShort(1);
            }
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }
            time = BitConverter.ToUInt16(data.ReceivedData, 0);
            return error;
        }
        // Subcommand 0x5E maps state 0 to selector 0 and every other state to 2. For example,
        // state 1 and state 3 both send 2.
        public virtual int GetRequestedTuningMaskTime(int state, ref ushort maskTime)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x5E;
            if (state == 0)
            {
                data.WriteShort(0);
            }
            else
            {
                data.WriteShort(2);
            }
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }
            maskTime = BitConverter.ToUInt16(data.ReceivedData, 0);
            return error;
        }
    }
}
