/*
 * Reads generator settings, limits, pulsing parameters and hardware readings over the device bus,
 * with one query per method. Each method builds an AEBusCmdData for a command id and sometimes
 * appends a selector byte or 16-bit word that picks a sub-parameter or a pulsing state. It then
 * runs the command through Comm.Execute and, on NO_ERROR, decodes fixed offsets of ReceivedData
 * with BitConverter. Any other result code is returned at once, so callers must check the returned
 * int before trusting the outputs. A few getters also store what they read in shared members
 * (MaxPower, ReflectedPowerLimit, MaxExternalLimit, PulseMasterSlaveMode, PulseArcMode), and only
 * after a successful read.
 */
using System;
using System.IO.Ports;
using AECommLibrary;
using System.Configuration;
using System.Windows.Forms;
using System.Threading;
using System.Net.NetworkInformation;
using System.Windows.Forms.DataVisualization.Charting;
using System.Numerics;
using VFP.Forms;

namespace VFP.Devices
{
    internal partial class Device_7434766_A00 : AEDevice, VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.ISetpointDualLevelPulsing, VFP.Forms.Main.Input.ISetpoint, VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing, VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IExternalReadbackBias, VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IFaultsWarnings, VFP.Forms.Main.IBasicViewDualPulsing, VFP.Forms.Main.IBasicViewStandard, VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits, VFP.Forms.Configuration.Network.INetwork, VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasic, VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampTime, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryMode, VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IIgnitionMode, VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain, VFP.Forms.Configuration.Frequency.IFrequencyTuningMode, VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencySkip, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IContinuousSweep, VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds, VFP.Forms.Configuration.Frequency.IFastIgnitionTuning, VFP.Forms.Configuration.Frequency.IFastIgnition, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSteadyStateThreshold, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE, VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend, VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing, VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing, VFP.Forms.Configuration.Pulsing.IPulsingOutput, VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay3, VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay1, VFP.Forms.Configuration.Pulsing.IPulsingRamp, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThresholdPSyncBurst, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatusPsyncBurst, VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelaysFreqMode, VFP.Forms.Configuration.Pulsing.IPulsingCapabilities, VFP.Forms.Configuration.Pulsing.IPSyncExpectedParameters, VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing, VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, VFP.Forms.Configuration.Pulsing.IPulseModulation, VFP.Forms.Configuration.Pulsing.IPulseBoost, VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.Configuration.PIN.IExtendedPINReadOnly, VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode, VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.AutoStability.IAutoStabilityExtendedMinusDAC, VFP.Forms.Configuration.AutoStability.IAutoStability, VFP.Forms.Configuration.Recipe.IRecipe, VFP.Forms.Configuration.IEditRecipeDualPulsingFinalOutput, VFP.Forms.Configuration.IEditRecipeDualPulsing, VFP.Forms.Configuration.IEditRecipe, VFP.Forms.Configuration.IMD.IIMDControl, VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold, VFP.Forms.Configuration.ArcManagement.IArcConfiguration, VFP.Forms.Configuration.ArcManagement.IArcStatus, VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustomExtendedBeforeFault, VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustomExtended, VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustom, VFP.Forms.Configuration.ArcManagement.IArcStatusCumulativeBeforeFault, VFP.Forms.Configuration.ArcManagement.IArcStatusCumulativeOnly, VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, VFP.Forms.Configuration.UserCard.IUserCardLowScale, VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer, VFP.Forms.Configuration.CEX.ICexControl, VFP.Forms.Configuration.ConfigFile.IDeviceConfig, VFP.Forms.Configuration.General.IUnlockedFaultLatchState, VFP.Forms.Configuration.General.ISetpointConfigDualPulsingControl, VFP.Forms.Configuration.General.IStateControlMethodOverride, VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidatedState0MaxOnTime, VFP.Forms.Configuration.ReflectionCoefficient.IReflectionCoefficient, VFP.Forms.Configuration.SyncTech.ISyncTech, VFP.Forms.Logging.ILogging, VFP.Forms.SmithChart.ISmithChart, VFP.Forms.Monitor.IMonitor, VFP.Forms.DataLogging.ICustomerInternalDataLogging, VFP.Forms.Statistics.IStatisticsDisplay, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode, VFP.Forms.FastDAQ.IFastDAQThresholdTriggersDebug, VFP.Forms.FastDAQ.IFastDAQThresholdTriggers, VFP.Forms.FastDAQ.IFastDAQ, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.PIN.IExtendedPINEdit, VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary, VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive, VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IUserCardADC, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1, VFP.Forms.Technical.SPIBusADCData.IRFCBoardADCControl, VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing, VFP.Forms.Technical.UserCard.IUserCardBase, VFP.Forms.Technical.UserCard.IUserCardSetpointInput, VFP.Forms.Technical.UserCard.IUserCardDCBiasInput, VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC, VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor, VFP.Forms.Technical.Thermistor.IRFControlThermistor, VFP.Forms.Technical.Thermistor.IAmbientControlThermistor, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.LEDPanel.ILEDPanel, VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration, VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, VFP.Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing, VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM, VFP.Forms.ConfigFileEditor.IConfigFile, VFP.Forms.TuningLog.ITuningLogDualPulsing, VFP.Forms.TuningLog.ITuningLog, VFP.Forms.SweepLog.ISweepLog, VFP.Forms.ResetStatistics.IResetStatistics, VFP.Forms.DataLogging.IInternalLoggingWithStatus, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging, VFP.Forms.DataLogging.IDataLogging, VFP.Forms.AutoRun.IAutoRunDualPulsing, VFP.Forms.AutoRun.IAutoRun, VFP.Forms.EasyButton.IEasyButtonConfigFile, VFP.Forms.EasyButton.IEasyButton
    {

        #region RF Amp

        // Reads the state-independent ramp settings. Mode, up and down arrive as three consecutive
        // 16-bit values at offsets 0, 2 and 4, so the reply must hold at least six bytes. No
        // selector is written, which is what tells this request apart from the selector-based
        // overloads below that reuse the same command id.
        public virtual int GetRampParameters(out ushort mode, out ushort up, out ushort down)
        {
            // The out parameters are zeroed before any bus traffic, so a failed Execute still
            // leaves defined values. Callers see 0 for all three whenever the returned code is not
            // NO_ERROR.
            mode = 0;
            up = 0;
            down = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)RFGeneratorVFP.CommandId.GET_RAMP_PARAMETERS);

            int result = Comm.Execute(cmd, true);

            // Any code other than NO_ERROR is passed straight back. The early return keeps
            // ReceivedData from being decoded after a failed call.
            if (result != RFGeneratorVFP.AEError.NO_ERROR)
            {
                return result;
            }

            // BitConverter reads in the machine's byte order. On a little-endian host, bytes 0x10
            // 0x00 at offset 0 give mode 16.
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            up = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            down = BitConverter.ToUInt16(cmd.ReceivedData, 4);

            return result;
        }

        // Reads the ramp settings for one pulsing state by sending a 16-bit selector with the same
        // GET_RAMP_PARAMETERS command. State S0 maps to selector 4, and every other state value,
        // S1 or anything else, falls through to selector 1.
        public virtual int GetRampParameters(int state, out ushort mode, out ushort up, out ushort down)
        {
            mode = 0;
            up = 0;
            down = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)RFGeneratorVFP.CommandId.GET_RAMP_PARAMETERS);

            if (state == VFP.Forms.RTLib.Types.State.S0)
            {
                cmd.WriteUShort(4);
            }
            else
            {
                cmd.WriteUShort(1);
            }

            int result = Comm.Execute(cmd, true);

            if (result != RFGeneratorVFP.AEError.NO_ERROR)
            {
                return result;
            }

            // Here the three values start at offset 2 rather than 0 as in the parameterless
            // overload. Mode is read at 2, up at 4 and down at 6, so the reply must be at least
            // eight bytes long, and its first two bytes are skipped.
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            up = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            down = BitConverter.ToUInt16(cmd.ReceivedData, 6);

            return result;
        }

        // Selector 2 on the ramp command returns only the memory mode, decoded from offset 2 like
        // the state overload. A failed call leaves mode at 0.
        public virtual int GetRampMemoryMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)RFGeneratorVFP.CommandId.GET_RAMP_PARAMETERS);
            cmd.WriteUShort(2);

            int result = Comm.Execute(cmd, true);

            if (result != RFGeneratorVFP.AEError.NO_ERROR)
            {
                return result;
            }

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 2);


            return result;
        }

        // Selector 5 on the same ramp command yields the configuration mode, again read from
        // offset 2. Selectors 1, 2, 4 and 5 are all served by one command id, so changing a
        // selector value changes which parameter comes back.
        public virtual int GetRampingConfigurationMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)RFGeneratorVFP.CommandId.GET_RAMP_PARAMETERS);
            cmd.WriteUShort(5);

            int result = Comm.Execute(cmd, true);

            if (result != RFGeneratorVFP.AEError.NO_ERROR)
            {
                return result;
            }

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 2);


            return result;
        }

        // Unlike the out-parameter getters, the ref getters do not reset their argument, so on
        // failure the caller's previous threshold stays in place. Success writes the 32-bit value
        // found at offset 0.
        public virtual int GetRetuningThreshold(ref uint threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)RFGeneratorVFP.CommandId.GET_TUNING_THRESHOLD);

            int result = Comm.Execute(cmd, true);

            if (result != RFGeneratorVFP.AEError.NO_ERROR)
            {
                return result;
            }

            threshold = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return result;
        }

        // Maps the state to a one-byte selector: S0 sends 2, S1 sends 1 and any other state sends
        // 3. The reply is decoded from offset 0 whichever selector was sent.
        public virtual int GetRetuningThreshold(int state, ref uint threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)RFGeneratorVFP.CommandId.GET_TUNING_THRESHOLD);
            if (state == VFP.Forms.RTLib.Types.State.S0)
            {
                cmd.WriteByte(2);
            }
            else if (state == VFP.Forms.RTLib.Types.State.S1)
            {
                cmd.WriteByte(1);
            }
            else
            {
                cmd.WriteByte(3);
            }

            int result = Comm.Execute(cmd, true);

            if (result != RFGeneratorVFP.AEError.NO_ERROR)
            {
                return result;
            }

            threshold = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return result;
        }

        // Sends GET_TUNE_TIME_DELAY with no payload and reads a 32-bit time from offset 0. The
        // time argument is left untouched when the call fails.
        public virtual int GetTuneTime(ref uint time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)RFGeneratorVFP.CommandId.GET_TUNE_TIME_DELAY);

            int result = Comm.Execute(cmd, true);

            if (result != RFGeneratorVFP.AEError.NO_ERROR)
            {
                return result;
            }

            time = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return result;
        }

        public virtual int GetTuneTime(int state, ref uint time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)RFGeneratorVFP.CommandId.GET_TUNE_TIME_DELAY);
            // The state value itself is written as the selector byte, with no mapping, unlike the
            // S0/S1 tables in the neighbouring state overloads. The numeric value of state is
            // therefore what the device receives.
            cmd.WriteByte((byte)state);

            int result = Comm.Execute(cmd, true);

            if (result != RFGeneratorVFP.AEError.NO_ERROR)
            {
                return result;
            }

            time = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return result;
        }

        // Reads through GET_RETUNE_DELAY, a different command from the one GetTuneTime uses, and
        // stores the 32-bit result at offset 0 only on success.
        public virtual int GetTuneDelay(ref uint delay)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)RFGeneratorVFP.CommandId.GET_RETUNE_DELAY);

            int result = Comm.Execute(cmd, true);

            if (result != RFGeneratorVFP.AEError.NO_ERROR)
            {
                return result;
            }

            delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return result;
        }

        public virtual int GetTuneDelay(int state, ref uint delay)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)RFGeneratorVFP.CommandId.GET_RETUNE_DELAY);

            // S0 sends selector 2 and S1 sends selector 1. For any other state no byte is written,
            // so the request is identical to the parameterless GetTuneDelay.
            if (state == VFP.Forms.RTLib.Types.State.S0)
            {
                cmd.WriteByte(2);
            }
            else if (state == VFP.Forms.RTLib.Types.State.S1)
            {
                cmd.WriteByte(1);
            }

            int result = Comm.Execute(cmd, true);

            if (result != RFGeneratorVFP.AEError.NO_ERROR)
            {
                return result;
            }

            delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return result;
        }

        // With no selector, GET_FIXED_FREQUENCY returns a 32-bit frequency at offset 0. The same
        // command also serves per-state frequencies and the upper and lower bounds, through the
        // selector byte used in the methods that follow.
        public virtual int GetFixedFrequency(ref uint frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)RFGeneratorVFP.CommandId.GET_FIXED_FREQUENCY);

            int result = Comm.Execute(cmd, true);

            if (result != RFGeneratorVFP.AEError.NO_ERROR)
            {
                return result;
            }

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return result;
        }

        public virtual int GetFixedFrequency(int state, ref uint frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)RFGeneratorVFP.CommandId.GET_FIXED_FREQUENCY);

            // Selector table for this command: S0 gives 6, S1 gives 4 and any other state gives 0.
            // GetMaxFrequency uses 2 and GetMinFrequency uses 3.
            if (state == VFP.Forms.RTLib.Types.State.S0)
            {
                cmd.WriteByte(6);
            }
            else if (state == VFP.Forms.RTLib.Types.State.S1)
            {
                cmd.WriteByte(4);
            }
            else
            {
                cmd.WriteByte(0);
            }

            int result = Comm.Execute(cmd, true);

            if (result != RFGeneratorVFP.AEError.NO_ERROR)
            {
                return result;
            }

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return result;
        }

        // Selector 2 on the fixed-frequency command returns the maximum frequency as a 32-bit
        // value at offset 0. The frequency argument keeps its old value on failure.
        public virtual int GetMaxFrequency(ref uint frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)RFGeneratorVFP.CommandId.GET_FIXED_FREQUENCY);
            cmd.WriteByte(2);

            int result = Comm.Execute(cmd, true);

            if (result != RFGeneratorVFP.AEError.NO_ERROR)
            {
                return result;
            }

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return result;
        }

        // Selector 3 on the same command returns the minimum frequency, decoded the same way as
        // the maximum.
        public virtual int GetMinFrequency(ref uint frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)RFGeneratorVFP.CommandId.GET_FIXED_FREQUENCY);
            cmd.WriteByte(3);

            int result = Comm.Execute(cmd, true);

            if (result != RFGeneratorVFP.AEError.NO_ERROR)
            {
                return result;
            }

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return result;
        }

        // A fresh four-byte array is allocated before the request, so on failure the caller gets
        // four zero bytes rather than null.
        public virtual int GetProcessStatus(out byte[] processStatus)
        {
            processStatus = new byte[4];

            AEBusCmdData cmd = new AEBusCmdData((byte)RFGeneratorVFP.CommandId.GET_PROCESS_STATUS);

            int result = Comm.Execute(cmd, true);

            if (result != RFGeneratorVFP.AEError.NO_ERROR)
            {
                return result;
            }

            // Only the first four bytes of the reply are copied. Array.Copy throws if ReceivedData
            // holds fewer than four bytes.
            Array.Copy(cmd.ReceivedData, processStatus, 4);

            return result;
        }

        // Selector 0 asks for counts for four fans, decoded as 16-bit values at offsets 0, 2, 4
        // and 6. The reply therefore needs at least eight bytes.
        public virtual int GetFanSpeedsTachCounts(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)RFGeneratorVFP.CommandId.GET_FAN_SPEEDS);
            cmd.WriteByte(0);

            int result = Comm.Execute(cmd, true);

            if (result != RFGeneratorVFP.AEError.NO_ERROR)
            {
                return result;
            }

            fan1 = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            fan2 = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            fan3 = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            fan4 = BitConverter.ToUInt16(cmd.ReceivedData, 6);

            return result;
        }

        // Uses the same command and reply layout as GetFanSpeedsTachCounts but sends selector 2
        // instead of 0. The selector is the only difference between the two methods.
        public virtual int GetFanSpeedsRPM(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)RFGeneratorVFP.CommandId.GET_FAN_SPEEDS);
            cmd.WriteByte(2);

            int result = Comm.Execute(cmd, true);

            if (result != RFGeneratorVFP.AEError.NO_ERROR)
            {
                return result;
            }

            fan1 = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            fan2 = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            fan3 = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            fan4 = BitConverter.ToUInt16(cmd.ReceivedData, 6);

            return result;
        }

        // Reads a single 16-bit feedback value from offset 0, with no selector.
        public virtual int GetExternalFeedback(ref ushort value)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)RFGeneratorVFP.CommandId.GET_EXTERNAL_FEEDBACK);

            int result = Comm.Execute(cmd, true);

            if (result != RFGeneratorVFP.AEError.NO_ERROR)
            {
                return result;
            }

            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        // Reads a 16-bit limit from offset 0 with no selector and, on success only, also stores it
        // in MaxPower.
        public virtual int GetUserPowerLimit(ref ushort limit)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)RFGeneratorVFP.CommandId.GET_USER_POWER_LIMIT);

            int result = Comm.Execute(cmd, true);

            if (result != RFGeneratorVFP.AEError.NO_ERROR)
            {
                return result;
            }

            limit = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            // Because MaxPower is assigned here, every caller of this getter refreshes that member
            // as a side effect. A failed read leaves MaxPower unchanged.
            MaxPower = limit;

            return result;
        }

        // Follows the same pattern as GetUserPowerLimit for the reflected limit, storing the value
        // in ReflectedPowerLimit after a successful read.
        public virtual int GetUserReflectedLimit(ref ushort limit)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)RFGeneratorVFP.CommandId.GET_USER_REFLECTED_LIMIT);

            int result = Comm.Execute(cmd, true);

            if (result != RFGeneratorVFP.AEError.NO_ERROR)
            {
                return result;
            }

            limit = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            ReflectedPowerLimit = limit;

            return result;
        }

        // Selector 0 returns the user external feedback limit. Unlike the two limit getters above,
        // this one stores nothing in a member.
        public virtual int GetUserExternalFeedbackLimit(ref ushort limit)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)RFGeneratorVFP.CommandId.GET_USER_EXTERNAL_FEEDBACK_LIMIT);
            cmd.WriteByte(0);

            int result = Comm.Execute(cmd, true);

            if (result != RFGeneratorVFP.AEError.NO_ERROR)
            {
                return result;
            }

            limit = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        // Selector 1 on the same command returns a different value, and that value, not the
        // selector-0 limit, is what gets stored in MaxExternalLimit.
        public virtual int GetMaxExternalFeedbackValue(ref ushort value)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)RFGeneratorVFP.CommandId.GET_USER_EXTERNAL_FEEDBACK_LIMIT);
            cmd.WriteByte(1);

            int result = Comm.Execute(cmd, true);

            if (result != RFGeneratorVFP.AEError.NO_ERROR)
            {
                return result;
            }

            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            MaxExternalLimit = value;

            return result;
        }

        // GET_PULSE_MASTER_SLAVE carries a 16-bit selector that chooses one parameter. The methods
        // below send selectors from 1 to 22 and read each value from offset 0. The decoded width,
        // 16 or 32 bits, is fixed per method and must match what the device returns for that
        // selector.
        public virtual int GetPulseMasterSlaveMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)RFGeneratorVFP.CommandId.GET_PULSE_MASTER_SLAVE);
            cmd.WriteShort(1);

            int result = Comm.Execute(cmd, true);

            if (result != RFGeneratorVFP.AEError.NO_ERROR)
            {
                return result;
            }

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            // The mode is stored in PulseMasterSlaveMode only after a successful read, so the
            // member keeps its old value if the bus call fails.
            PulseMasterSlaveMode = mode;

            return result;
        }

        // Selector 2 returns a 16-bit value, and onOff stays 0 on failure.
        public virtual int GetPulseSyncOutput(out ushort onOff)
        {
            onOff = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)RFGeneratorVFP.CommandId.GET_PULSE_MASTER_SLAVE);
            cmd.WriteShort(2);

            int result = Comm.Execute(cmd, true);

            if (result != RFGeneratorVFP.AEError.NO_ERROR)
            {
                return result;
            }

            onOff = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        // Selector 4 returns a 32-bit delay. Being a ref parameter, delay is not reset when the
        // call fails.
        public virtual int GetPulseSyncInputDelay(ref uint delay)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)RFGeneratorVFP.CommandId.GET_PULSE_MASTER_SLAVE);
            cmd.WriteShort(4);

            int result = Comm.Execute(cmd, true);

            if (result != RFGeneratorVFP.AEError.NO_ERROR)
            {
                return result;
            }

            delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return result;
        }

        // Selector 5 returns a 16-bit mode, and mode stays 0 on failure.
        public virtual int GetPulseMemoryMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)RFGeneratorVFP.CommandId.GET_PULSE_MASTER_SLAVE);
            cmd.WriteShort(5);

            int result = Comm.Execute(cmd, true);

            if (result != RFGeneratorVFP.AEError.NO_ERROR)
            {
                return result;
            }

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        // Selector 6 returns a 16-bit mode from offset 0.
        public virtual int GetPulseExplicitEnableMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)RFGeneratorVFP.CommandId.GET_PULSE_MASTER_SLAVE);
            cmd.WriteShort(6);

            int result = Comm.Execute(cmd, true);

            if (result != RFGeneratorVFP.AEError.NO_ERROR)
            {
                return result;
            }

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        // Selector 7 returns the enable flag. BitConverter.ToBoolean looks only at byte 0, so any
        // nonzero byte yields true and later bytes are ignored.
        public virtual int GetPulseEnabled(out bool enabled)
        {
            enabled = false;

            AEBusCmdData cmd = new AEBusCmdData((byte)RFGeneratorVFP.CommandId.GET_PULSE_MASTER_SLAVE);
            cmd.WriteShort(7);

            int result = Comm.Execute(cmd, true);

            if (result != RFGeneratorVFP.AEError.NO_ERROR)
            {
                return result;
            }

            enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);

            return result;
        }

        // Selector 8 returns a 16-bit mode, which is also stored in PulseArcMode after success.
        public virtual int GetPulseArcManagementMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)RFGeneratorVFP.CommandId.GET_PULSE_MASTER_SLAVE);
            cmd.WriteShort(8);

            int result = Comm.Execute(cmd, true);

            if (result != RFGeneratorVFP.AEError.NO_ERROR)
            {
                return result;
            }

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            PulseArcMode = mode;

            return result;
        }

        // Selector 9 returns a 32-bit time from offset 0.
        public virtual int GetSlaveMaxOnTime(ref uint time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)RFGeneratorVFP.CommandId.GET_PULSE_MASTER_SLAVE);
            cmd.WriteShort(9);

            int result = Comm.Execute(cmd, true);

            if (result != RFGeneratorVFP.AEError.NO_ERROR)
            {
                return result;
            }

            time = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return result;
        }

        // S0 uses selector 19 and every other state uses 9, so a non-S0 call is the same request
        // as the parameterless overload.
        public virtual int GetSlaveMaxOnTime(int state, ref uint time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)RFGeneratorVFP.CommandId.GET_PULSE_MASTER_SLAVE);
            if (state == VFP.Forms.RTLib.Types.State.S0)
            {
                cmd.WriteShort(19);
            }
            else
            {
                cmd.WriteShort(9);
            }

            int result = Comm.Execute(cmd, true);

            if (result != RFGeneratorVFP.AEError.NO_ERROR)
            {
                return result;
            }

            time = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return result;
        }

        // Selector 10 returns a 16-bit mode from offset 0.
        public virtual int GetPulseSyncOutputMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)RFGeneratorVFP.CommandId.GET_PULSE_MASTER_SLAVE);
            cmd.WriteShort(10);

            int result = Comm.Execute(cmd, true);

            if (result != RFGeneratorVFP.AEError.NO_ERROR)
            {
                return result;
            }

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        // Selector 11 returns a value read as 32 bits from offset 0.
        public virtual int GetPulseSlaveDutyCycle(ref uint cycle)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)RFGeneratorVFP.CommandId.GET_PULSE_MASTER_SLAVE);
            cmd.WriteShort(11);

            int result = Comm.Execute(cmd, true);

            if (result != RFGeneratorVFP.AEError.NO_ERROR)
            {
                return result;
            }

            cycle = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return result;
        }

        // S0 maps to selector 13 and any other state to 12. The reply is always decoded as a
        // 32-bit delay at offset 0.
        public virtual int GetPulseSyncDelay(int state, ref uint delay)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)RFGeneratorVFP.CommandId.GET_PULSE_MASTER_SLAVE);
            if (state == VFP.Forms.RTLib.Types.State.S0)
            {
                cmd.WriteShort(13);
            }
            else
            {
                cmd.WriteUShort(12);
            }

            int result = Comm.Execute(cmd, true);

            if (result != RFGeneratorVFP.AEError.NO_ERROR)
            {
                return result;
            }

            delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return result;
        }

        // Selectors 14 and 15 return the minimum and maximum pulsing frequency, both as 32-bit
        // values. The frequency argument is 0 when the call fails.
        public virtual int GetMinimumPulsingFrequency(out uint frequency)
        {
            frequency = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)RFGeneratorVFP.CommandId.GET_PULSE_MASTER_SLAVE);
            cmd.WriteShort(14);

            int result = Comm.Execute(cmd, true);

            if (result != RFGeneratorVFP.AEError.NO_ERROR)
            {
                return result;
            }

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return result;
        }

        public virtual int GetMaximumPulsingFrequency(out uint frequency)
        {
            frequency = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)RFGeneratorVFP.CommandId.GET_PULSE_MASTER_SLAVE);
            cmd.WriteShort(15);

            int result = Comm.Execute(cmd, true);

            if (result != RFGeneratorVFP.AEError.NO_ERROR)
            {
                return result;
            }

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return result;
        }

        // Selectors 16 and 17 return the minimum and maximum duty cycle as 16-bit values, each
        // zeroed first.
        public virtual int GetMinimumDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)RFGeneratorVFP.CommandId.GET_PULSE_MASTER_SLAVE);
            cmd.WriteShort(16);

            int result = Comm.Execute(cmd, true);

            if (result != RFGeneratorVFP.AEError.NO_ERROR)
            {
                return result;
            }

            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        public virtual int GetMaximumDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)RFGeneratorVFP.CommandId.GET_PULSE_MASTER_SLAVE);
            cmd.WriteShort(17);

            int result = Comm.Execute(cmd, true);

            if (result != RFGeneratorVFP.AEError.NO_ERROR)
            {
                return result;
            }

            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        // Selector 18 returns a 16-bit timeout. Being a ref parameter, timeout keeps its previous
        // value on failure.
        public virtual int GetPulseSyncInputFaultTimeout(ref ushort timeout)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)RFGeneratorVFP.CommandId.GET_PULSE_MASTER_SLAVE);
            cmd.WriteShort(18);

            int result = Comm.Execute(cmd, true);

            if (result != RFGeneratorVFP.AEError.NO_ERROR)
            {
                return result;
            }

            timeout = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        // Selectors 20, 21 and 22 select the delays for outputs 0, 1 and 2 respectively. Each is a
        // 32-bit value that is zeroed before the request.
        public virtual int GetPulseSyncOutput0Delay(out uint delay)
        {
            delay = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)RFGeneratorVFP.CommandId.GET_PULSE_MASTER_SLAVE);
            cmd.WriteShort(20);

            int result = Comm.Execute(cmd, true);

            if (result != RFGeneratorVFP.AEError.NO_ERROR)
            {
                return result;
            }

            delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return result;
        }

        public virtual int GetPulseSyncOutput1Delay(out uint delay)
        {
            delay = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)RFGeneratorVFP.CommandId.GET_PULSE_MASTER_SLAVE);
            cmd.WriteShort(21);

            int result = Comm.Execute(cmd, true);

            if (result != RFGeneratorVFP.AEError.NO_ERROR)
            {
                return result;
            }

            delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return result;
        }

        public virtual int GetPulseSyncOutput2Delay(out uint delay)
        {
            delay = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)RFGeneratorVFP.CommandId.GET_PULSE_MASTER_SLAVE);
            cmd.WriteShort(22);

            int result = Comm.Execute(cmd, true);

            if (result != RFGeneratorVFP.AEError.NO_ERROR)
            {
                return result;
            }

            delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return result;
        }

        // Reads a 16-bit value from offset 0 with no selector.
        public virtual int GetPowerDissipation(ref ushort dissipation)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)RFGeneratorVFP.CommandId.GET_POWER_DISSIPATION);

            int result = Comm.Execute(cmd, true);

            if (result != RFGeneratorVFP.AEError.NO_ERROR)
            {
                return result;
            }

            dissipation = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        // Writes device and then channel as two bytes, so the device byte must precede the channel
        // byte in the request. The 16-bit state comes back at offset 0.
        public virtual int GetDACState(byte device, byte channel, ref ushort value)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)RFGeneratorVFP.CommandId.GET_DAC_STATE);
            cmd.WriteByte(device);
            cmd.WriteByte(channel);

            int result = Comm.Execute(cmd, true);

            if (result != RFGeneratorVFP.AEError.NO_ERROR)
            {
                return result;
            }

            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        // Selector 0 on the user card command returns latch data, taken raw as the first reply
        // byte.
        public virtual int GetUserCardInputLatchData(ref byte data)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)RFGeneratorVFP.CommandId.GET_USER_CARD_DATA_ADC);
            cmd.WriteByte(0);

            int result = Comm.Execute(cmd, true);

            if (result != RFGeneratorVFP.AEError.NO_ERROR)
            {
                return result;
            }

            data = cmd.ReceivedData[0];

            return result;
        }

        // Selector 0 on the SPI bus ADC command returns data whose length is set by the reply
        // rather than fixed.
        public virtual int GetSPIMotherboardOnboardADCData(ref byte[] data)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)RFGeneratorVFP.CommandId.GET_SPI_BUS_ADC_DATA);
            cmd.WriteByte(0);

            int result = Comm.Execute(cmd, true);

            if (result != RFGeneratorVFP.AEError.NO_ERROR)
            {
                return result;
            }

            // The caller's array is replaced by a new one sized to ReceivedDataLength. A failed
            // call leaves the original array reference intact, and a zero-length reply yields an
            // empty array.
            data = new byte[cmd.ReceivedDataLength];
            Array.Copy(cmd.ReceivedData, data, data.Length);

            return result;
        }


        #endregion

    }
}
