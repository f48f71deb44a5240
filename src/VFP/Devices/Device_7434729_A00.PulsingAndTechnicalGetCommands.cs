using System;
using AECommLibrary;
using VFP.Forms.Main.Readout;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Info;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.SmithChart;
using VFP.Forms.Main;
using VFP.Forms.Logging;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.EasyButton;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.Network;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.EEPROM;
using VFP.Forms.Statistics;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.AutoRun;

namespace VFP.Devices
{
    /// <summary>
    /// Device_7434729_A00. Defines which classes compose revision 7434729 A00 of the radio frequency generator.
    /// </summary>
    internal partial class Device_7434729_A00 : AEDevice, IPowerOnOff, IControlMode,
        IRegulationModeMultiLevelPulsing, IRegulationMode, ISetpointDualLevelPulsing, ISetpoint, IPowerReadoutSingleDualPulsing,
        IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings,
        IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdModeMultiLevelPulsing,
        IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing,
        IFrequencyStep, IFrequencyStepGain, ISweepAutoFrequency, IFrequencySkip, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing,
        IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing,
        ITuningDelayEvent, IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning, IFastIgnition,
        IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
        IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters,
        ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput,
        IPulseMeasurementDelays,
        ISweepParametersMultiLevelPulsing, IPulsingRamp,
        IPulsingCapabilities,
        IPulseWarningFaultStatus,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold,
        IPowerEdgeRampingDualPulsing,
        IFrequencyEdgeRampingDualPulsing,
        IPowerLimitsCorrectionCoeff, IPowerLimits,
        ISetPointRampingMultiLevelPulsing, IRampingMemoryMode,
        IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus,
        ISerialPort, INetwork, IRecipe,
        IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe,
        IUserReadbackFilterConfig, IUserCardLowScale,
        IUserCardConfiguration,
        ICexControl,
        IRealTimeClock,
        IReflectedPowerTimer,
        IAutoStabilityExtended, IAutoStability,
        IDualPulsingParamConsolidated,
        IWatchdog,
        IIMDControl,
        IPINReadOnly, IPINEdit,
        IPerformanceMonitorStatistics,
        IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2,
        ILEDPanel, IACLine3Phase,
        IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration,
        IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
        ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2,
        IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors,
        IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditorDualPulsing, IDCSectionFPGA,
        IControlLoopGain, IThermistorDCRFColdplateHeatedAmbient, IAirFlowCFM, IThermistorDeltaTemperature,
        IThermistorResistanceCorrection, IUserCardBase, IOutputLatchData, IInputLatchData,
        IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
        IEEPROMDigitalSignature, IEEPROM,
        ILogging,
        ISmithChart,
        ICustomerInternalDataLogging,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IMonitor,
        IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging,
        ISweepLogWithPSync, ISweepLog,
        ITuningLog,
        IFastDAQ,
        IResetStatistics,
        IAutoRun,
        IEasyButton
    {
        /// <summary>
        /// Function: GetRampParameters. Obtains the ramping parameters for the specified state.
        /// </summary>
        /// <param name="state">Power state to get the parameters.</param>
        /// <param name="mode">Ramping mode.</param>
        /// <param name="up">Up ramping time in ms.</param>
        /// <param name="down">Down ramping time in ms.</param>
        /// <returns>Success or Failure error code.</returns>
        public virtual int GetRampParameters(int state, out ushort mode, out ushort up, out ushort down)
        {
            // Zero the outputs first so a caller that ignores a failed bus command reads 0 for
            // mode and both ramp times instead of stale values.
            mode = 0;
            up = 0;
            down = 0;
            // Response Buffer.
            var generatorCmdData = new AEBusCmdData((byte)AECommandSet.Ramping);
            var nextDataIdx = 0;
            // Only the basic ramp memory setting selects the basic parameter query; every other
            // state value, including any unexpected one, asks for the master-slave parameters.
            if (state == (int)APPSizes.setting.RAMP_MEMORY_BASIC) // Default is basic.
                generatorCmdData.WriteUShort((ushort)APPSizes.command.RAMP_BASIC_PARAM);
            else
                generatorCmdData.WriteUShort((ushort)APPSizes.command.RAMP_MASTER_SLAVE);
            // The reply is read only after a zero error code; on any failure the outputs keep the
            // zero defaults set above.
            var errorCode = Comm.Execute(generatorCmdData, true);
            if (errorCode != 0)
                return errorCode;
            // The values start two bytes into the response, so the first 16-bit word is skipped;
            // the reads below rely on this fixed layout of four consecutive 16-bit fields.
            nextDataIdx = 2;
            // BitConverter uses the host byte order, which is little-endian on the Windows
            // platforms this runs on, so the generator's response is taken as little-endian.
            mode = System.BitConverter.ToUInt16(generatorCmdData.ReceivedData, nextDataIdx);
            nextDataIdx += 2;
            up = System.BitConverter.ToUInt16(generatorCmdData.ReceivedData, nextDataIdx);
            nextDataIdx += 2;
            down = System.BitConverter.ToUInt16(generatorCmdData.ReceivedData, nextDataIdx);
            return errorCode;
        }
        /// <summary>
        /// Function: GetRampMemoryMode. Obtains the ramping memory mode.
        /// </summary>
        /// <param name="mode">Ramping memory mode.</param>
        /// <returns>Success or Failure error code.</returns>
        public virtual int GetRampMemoryMode(out ushort mode)
        {
            mode = 0;
            // Response Buffer.
            var generatorCmdData = new AEBusCmdData((byte)AECommandSet.Ramping);
            var nextDataIdx = 0;
            generatorCmdData.WriteUShort((ushort)APPSizes.command.RAMP_MEMORY_MODE);
            var errorCode = Comm.Execute(generatorCmdData, true);
            if (errorCode != 0)
                return errorCode;
            // As with the ramp parameters, the first 16-bit word of the response is skipped and
            // the mode is taken from the second.
            nextDataIdx = 2;
            mode = System.BitConverter.ToUInt16(generatorCmdData.ReceivedData, nextDataIdx);
            return errorCode;
        }
        /// <summary>
        /// Function: GetRetuningThreshold. Obtains the re-tuning threshold in gamma.
        /// </summary>
        /// <param name="threshold">Re-tuning threshold.</param>
        /// <returns>Success or Failure error code.</returns>
        public virtual int GetRetuningThreshold(ref uint threshold)
        {
            // Response Buffer.
            var generatorCmdData = new AEBusCmdData((byte)AECommandSet.FrequencyThreshold);
            var errorCode = Comm.Execute(generatorCmdData, true);
            if (errorCode != 0)
                return errorCode;
            // The threshold is the first 32-bit field of the response, unlike the ramping replies,
            // which start at offset two.
            var index = 0;
            threshold = System.BitConverter.ToUInt32(generatorCmdData.ReceivedData, index);
            return errorCode;
        }
        /// <summary>
        /// Function: GetRetuningThreshold. Obtains the re-tuning threshold in gamma for ignition, process, or dynamic.
        /// </summary>
        /// <param name="state">Power state to get the parameters.</param>
        /// <param name="threshold">Re-tuning threshold.</param>
        /// <returns>Success or Failure error code.</returns>
        public virtual int GetRetuningThreshold(int state, ref uint threshold)
        {
            // Response Buffer.
            var generatorCmdData = new AEBusCmdData((byte)AECommandSet.FrequencyThreshold);
            // Ignition and process map to their own readback modes; any other state value, not
            // only a dynamic state, falls through to the dynamic mode.
            if (state == (int)APPSizes.setting.IGNITION)
                generatorCmdData.WriteByte((byte)AEGammaThresholdReadbackMode.IgnitionMode);
            else if (state == (int)APPSizes.setting.PROCESS)
                generatorCmdData.WriteByte((byte)AEGammaThresholdReadbackMode.ProcessMode);
            else
                generatorCmdData.WriteByte((byte)AEGammaThresholdReadbackMode.DynamicMode);
            var errorCode = Comm.Execute(generatorCmdData, true);
            if (errorCode != 0)
                return errorCode;
            var index = 0;
            threshold = System.BitConverter.ToUInt32(generatorCmdData.ReceivedData, index);
            return errorCode;
        }
        /// <summary>
        /// Function: GetTuneTime. Obtains the tuning slew rate.
        /// </summary>
        /// <param name="time">Tuning slew rate.</param>
        /// <returns>Success or Failure error code.</returns>
        public virtual int GetTuneTime(ref uint time)
        {
            // Response Buffer.
            var generatorCmdData = new AEBusCmdData((byte)AECommandSet.TuningSlewRate);
            var errorCode = Comm.Execute(generatorCmdData, true);
            if (errorCode != 0)
                return errorCode;
            var index = 0;
            time = System.BitConverter.ToUInt32(generatorCmdData.ReceivedData, index);
            return errorCode;
        }
        /// <summary>
        /// Function: GetTuneTime. Obtains the tuning slew rate for the specified state.
        /// </summary>
        /// <param name="state">Power state to get the parameters.</param>
        /// <param name="time">Tuning slew rate.</param>
        /// <returns>Success or Failure error code.</returns>
        public virtual int GetTuneTime(int state, ref uint time)
        {
            var generatorCmdData = new AEBusCmdData((byte)AECommandSet.TuningSlewRate);
            // The state is sent as a raw byte with no mapping, so callers must pass a value the
            // generator accepts as a tuning slew rate selector; values above 255 are truncated by
            // the cast.
            generatorCmdData.WriteByte((byte)state);
            var errorCode = Comm.Execute(generatorCmdData, true);
            if (errorCode != 0)
                return errorCode;
            var index = 0;
            time = System.BitConverter.ToUInt32(generatorCmdData.ReceivedData, index);
            return errorCode;
        }
        /// <summary>
        /// Function: GetTuneDelay. Obtains the tuning delay.
        /// </summary>
        /// <param name="delay">Tuning delay.</param>
        /// <returns>Success or Failure error code.</returns>
        public virtual int GetTuneDelay(ref uint delay)
        {
            var generatorCmdData = new AEBusCmdData((byte)AECommandSet.TuningDelay);
            var errorCode = Comm.Execute(generatorCmdData, true);
            if (errorCode != 0)
                return errorCode;
            var nextDataIdx = 0;
            delay = System.BitConverter.ToUInt32(generatorCmdData.ReceivedData, nextDataIdx);
            return errorCode;
        }
        /// <summary>
        /// Function: GetTuneDelay. Obtains the tuning delay for the specified state.
        /// </summary>
        /// <param name="state">Current power state.</param>
        /// <param name="delay">Tuning delay.</param>
        /// <returns>Success or Failure error code.</returns>
        public virtual int GetTuneDelay(int state, ref uint delay)
        {
            var generatorCmdData = new AEBusCmdData((byte)AECommandSet.TuningDelay);
            // Only ignition and process write a selector byte; for any other state the command
            // goes out with no payload, which is the same request as the parameterless overload.
            if (state == (int)APPSizes.setting.IGNITION)
                generatorCmdData.WriteByte((byte)AETuningDelayType.IgnitionMode);
            else if (state == (int)APPSizes.setting.PROCESS)
                generatorCmdData.WriteByte((byte)AETuningDelayType.ProcessMode);
            // With a reference parameter the caller's value is left untouched on failure, because
            // there is no default assignment before this point.
            var errorCode = Comm.Execute(generatorCmdData, true);
            if (errorCode != 0)
                return errorCode;
            var nextDataIdx = 0;
            delay = System.BitConverter.ToUInt32(generatorCmdData.ReceivedData, nextDataIdx);
            return errorCode;
        }
        /// <summary>
        /// Function: GetFixedFrequency. Obtains the actual frequency.
        /// </summary>
        /// <param name="frequency">Actual frequency.</param>
        /// <returns>Success or Failure error code.</returns>
        public virtual int GetFixedFrequency(ref uint frequency)
        {
            // Response Buffer.
            var generatorCmdData = new AEBusCmdData((byte)AECommandSet.FixedFrequency);
            var errorCode = Comm.Execute(generatorCmdData, true);
            if (errorCode != 0)
                return errorCode;
            var index = 0;
            frequency = System.BitConverter.ToUInt32(generatorCmdData.ReceivedData, index);
            return errorCode;
        }
        /// <summary>
        /// Gets the fixed frequency for the given state.
        /// </summary>
        /// <param name="state">
        /// Power state to consider.
        /// </param>
        /// <param name="frequency">
        /// OUT - Fixed frequency from the generator.
        /// </param>
        /// <returns>
        /// Error code with the result of operation.
        /// </returns>
        public virtual int GetFixedFrequency(int state, ref uint frequency)
        {
            // Response Buffer.
            var generatorCmdData = new AEBusCmdData((byte)AECommandSet.FixedFrequency);
            // Process is checked before ignition, and any state that is neither uses the dynamic
            // mode selector.
            if (state == (int)APPSizes.setting.PROCESS)
                generatorCmdData.WriteByte((byte)AEFixedFrequencyType.ProcessMode);
            else if (state == (int)APPSizes.setting.IGNITION)
                generatorCmdData.WriteByte((byte)AEFixedFrequencyType.IgnitionMode);
            else
                generatorCmdData.WriteByte((byte)AEFixedFrequencyType.DynamicMode);
            var errorCode = Comm.Execute(generatorCmdData, true);
            if (errorCode != 0)
                return errorCode;
            var index = 0;
            frequency = System.BitConverter.ToUInt32(generatorCmdData.ReceivedData, index);
            return errorCode;
        }
        /// <summary>
        /// Gets the maximum frequency for the generator.
        /// </summary>
        /// <param name="frequency">
        /// OUT - Maximum frequency.
        /// </param>
        /// <returns>
        /// Error code with the result of the operation.
        /// </returns>
        public virtual int GetMaxFrequency(ref uint frequency)
        {
            // Minimum and maximum limits use the same fixed frequency command as the state
            // readings and differ only in the selector byte.
            var generatorCmdData = new AEBusCmdData((byte)AECommandSet.FixedFrequency);
            generatorCmdData.WriteByte((byte)AEFixedFrequencyType.MaximumFrequency);
            var errorCode = Comm.Execute(generatorCmdData, true);
            if (errorCode != 0)
                return errorCode;
            var index = 0;
            frequency = System.BitConverter.ToUInt32(generatorCmdData.ReceivedData, index);
            return errorCode;
        }
        /// <summary>
        /// Gets the minimum frequency for the generator.
        /// </summary>
        /// <param name="frequency">
        /// OUT - Minimum frequency.
        /// </param>
        /// <returns>
        /// Error code with the result of operation.
        /// </returns>
        public virtual int GetMinFrequency(ref uint frequency)
        {
            var generatorCmdData = new AEBusCmdData((byte)AECommandSet.FixedFrequency);
            generatorCmdData.WriteByte((byte)AEFixedFrequencyType.MinimumFrequency);
            var errorCode = Comm.Execute(generatorCmdData, true);
            if (errorCode != 0)
                return errorCode;
            var index = 0;
            frequency = System.BitConverter.ToUInt32(generatorCmdData.ReceivedData, index);
            return errorCode;
        }
        /// <summary>
        /// Function: GetProcesStatus. Obtains the process status.
        /// </summary>
        /// <param name="processStatus">Process status.</param>
        /// <returns>Success or Failure error code.</returns>
        public virtual int GetProcessStatus(out byte[] processStatus)
        {
            // The array is allocated before the call, so on failure the caller still gets a
            // four-byte buffer of zeros rather than null.
            processStatus = new byte[4];
            // Response Buffer.
            var generatorCmdData = new AEBusCmdData((byte)AECommandSet.ProcessStatus);
            var errorCode = Comm.Execute(generatorCmdData, true);
            if (errorCode != 0)
                return errorCode;
            // Exactly four bytes are copied regardless of the reported response length, so a
            // shorter reply would throw here rather than return an error code.
            Array.Copy(generatorCmdData.ReceivedData, processStatus, 4);
            return errorCode;
        }
        /// <summary>
        /// Function: GetFanSpeedsTachCounts. Obtains the fan speeds in tachometer counts.
        /// </summary>
        /// <param name="fan1">Fan 1 speed tachometer counts.</param>
        /// <param name="fan2">Fan 2 speed tachometer counts.</param>
        /// <param name="fan3">Fan 3 speed tachometer counts.</param>
        /// <param name="fan4">Fan 4 speed tachometer counts.</param>
        /// <returns>Success or Failure error code.</returns>
        public virtual int GetFanSpeedsTachCounts(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
        {
            // Tachometer counts and RPM values share the fan command; only the selector byte
            // decides which unit the four words are in.
            var generatorCmdData = new AEBusCmdData((byte)AECommandSet.Fan);
            generatorCmdData.WriteByte((byte)AEFanTachoAndRPMValues.TachCounts);
            var errorCode = Comm.Execute(generatorCmdData, true);
            if (errorCode != 0)
                return errorCode;
            var nextDataIdx = 0;
            // Four consecutive 16-bit fields, fan 1 first, occupy bytes 0 through 7 of the
            // response.
            fan1 = System.BitConverter.ToUInt16(generatorCmdData.ReceivedData, nextDataIdx);
            nextDataIdx += 2;
            fan2 = System.BitConverter.ToUInt16(generatorCmdData.ReceivedData, nextDataIdx);
            nextDataIdx += 2;
            fan3 = System.BitConverter.ToUInt16(generatorCmdData.ReceivedData, nextDataIdx);
            nextDataIdx += 2;
            fan4 = System.BitConverter.ToUInt16(generatorCmdData.ReceivedData, nextDataIdx);
            return errorCode;
        }
        /// <summary>
        /// Function: GetFanSpeedsRPM. Obtains the fan speeds in RPMs.
        /// </summary>
        /// <param name="fan1">Fan 1 speed in RPMs.</param>
        /// <param name="fan2">Fan 2 speed in RPMs.</param>
        /// <param name="fan3">Fan 3 speed in RPMs.</param>
        /// <param name="fan4">Fan 4 speed in RPMs.</param>
        /// <returns>Success or Failure error code.</returns>
        public virtual int GetFanSpeedsRPM(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
        {
            var generatorCmdData = new AEBusCmdData((byte)AECommandSet.Fan);
            generatorCmdData.WriteByte((byte)AEFanTachoAndRPMValues.RPMValues);
            var errorCode = Comm.Execute(generatorCmdData, true);
            if (errorCode != 0)
                return errorCode;
            var nextDataIdx = 0;
            fan1 = System.BitConverter.ToUInt16(generatorCmdData.ReceivedData, nextDataIdx);
            nextDataIdx += 2;
            fan2 = System.BitConverter.ToUInt16(generatorCmdData.ReceivedData, nextDataIdx);
            nextDataIdx += 2;
            fan3 = System.BitConverter.ToUInt16(generatorCmdData.ReceivedData, nextDataIdx);
            nextDataIdx += 2;
            fan4 = System.BitConverter.ToUInt16(generatorCmdData.ReceivedData, nextDataIdx);
            return errorCode;
        }
        /// <summary>
        /// Function: GetExternalFeedback. Obtains the external feedback value.
        /// </summary>
        /// <param name="value">External feedback.</param>
        /// <returns>Success or Failure error code.</returns>
        public virtual int GetExternalFeedback(ref ushort value)
        {
            // Response Buffer.
            var generatorCmdData = new AEBusCmdData((byte)AECommandSet.ExternalReadBacks);
            var errorCode = Comm.Execute(generatorCmdData, true);
            if (errorCode != 0)
                return errorCode;
            var index = 0;
            value = System.BitConverter.ToUInt16(generatorCmdData.ReceivedData, index);
            return errorCode;
        }
        /// <summary>
        /// Function: GetUserPowerLimit. Obtains the user power limit value.
        /// </summary>
        /// <param name="limit">Power limit.</param>
        /// <returns>Success or Failure error code.</returns>
        public virtual int GetUserPowerLimit(ref ushort limit)
        {
            var generatorCmdData = new AEBusCmdData((byte)AECommandSet.UserLimits);
            var errorCode = Comm.Execute(generatorCmdData, true);
            if (errorCode != 0)
                return errorCode;
            var index = 0;
            limit = System.BitConverter.ToUInt16(generatorCmdData.ReceivedData, index);
            // The limit read from the generator is also cached in MaxPower, so calling this
            // refreshes state other parts of the device object read.
            MaxPower = limit;
            return errorCode;
        }
        /// <summary>
        /// Function: GetUserReflectedLimit. Obtains the user reflected power limit value.
        /// </summary>
        /// <param name="limit">User reflected power limit.</param>
        /// <returns>Success or Failure error code.</returns>
        public virtual int GetUserReflectedLimit(ref ushort limit)
        {
            var generatorCmdData = new AEBusCmdData((byte)AECommandSet.UserReflectedLimit);
            var errorCode = Comm.Execute(generatorCmdData, true);
            if (errorCode != 0)
                return errorCode;
            var index = 0;
            limit = System.BitConverter.ToUInt16(generatorCmdData.ReceivedData, index);
            // The reflected limit is likewise cached in ReflectedPowerLimit for later use.
            ReflectedPowerLimit = limit;
            return errorCode;
        }
        /// <summary>
        /// Function: GetUserExternalFeedbackLimit. Obtains the user external feedback limit value.
        /// </summary>
        /// <param name="limit">User external feedback limit.</param>
        /// <returns>Success or Failure error code.</returns>
        public virtual int GetUserExternalFeedbackLimit(ref ushort limit)
        {
            var generatorCmdData = new AEBusCmdData((byte)AECommandSet.ExternalFeedbackLimits);
            generatorCmdData.WriteByte((byte)AEExternalFeedbackLimits.UserLimit);
            var errorCode = Comm.Execute(generatorCmdData, true);
            if (errorCode != 0)
                return errorCode;
            var index = 0;
            limit = System.BitConverter.ToUInt16(generatorCmdData.ReceivedData, index);
            return errorCode;
        }
        /// <summary>
        /// Function: getMaxExternalFeedbackValue. Obtains the maximum external feedback value.
        /// </summary>
        /// <param name="value">Maximum external feedback value.</param>
        /// <returns>Success or Failure error code.</returns>
        public virtual int GetMaxExternalFeedbackValue(ref ushort value)
        {
            var generatorCmdData = new AEBusCmdData((byte)AECommandSet.ExternalFeedbackLimits);
            generatorCmdData.WriteByte((byte)AEExternalFeedbackLimits.MaxValue);
            var errorCode = Comm.Execute(generatorCmdData, true);
            if (errorCode != 0)
                return errorCode;
            var index = 0;
            value = System.BitConverter.ToUInt16(generatorCmdData.ReceivedData, index);
            // The maximum external feedback value is cached in MaxExternalLimit, while the user
            // limit read in the method above is not cached.
            MaxExternalLimit = value;
            return errorCode;
        }
        /// <summary>
        /// Function: GetPulseMasterSlaveMode. Obtains the pulse master-to-slave mode.
        /// </summary>
        /// <param name="mode">Pulse master-to-slave mode.</param>
        /// <returns>Success or Failure error code.</returns>
        public virtual int GetPulseMasterSlaveMode(out ushort mode)
        {
            mode = 0;
            var generatorCmdData = new AEBusCmdData((byte)AECommandSet.Pulsing);
            // Pulsing parameters are selected by a 16-bit parameter code written ahead of the
            // request; the reply carries only the value, starting at offset zero.
            generatorCmdData.WriteShort((short)AEPulseParameter.MasterSlaveMode);
            var errorCode = Comm.Execute(generatorCmdData, true);
            if (errorCode != 0)
                return errorCode;
            mode = System.BitConverter.ToUInt16(generatorCmdData.ReceivedData, 0);
            // The mode is stored in PulseMasterSlaveMode so the rest of the device object sees the
            // latest readback.
            PulseMasterSlaveMode = mode;
            return errorCode;
        }
        /// <summary>
        /// Function: GetPulseSyncOutput. Obtains the pulse synchronizing output On/Off state (DUP8).
        /// </summary>
        /// <param name="onOff">Pulse synchronizing output On/Off state. 0-disabled, 1-enabled.</param>
        /// <returns>Success or Failure error code.</returns>
        public virtual int GetPulseSyncOutput(out ushort onOff)
        {
            onOff = 0;
            var generatorCmdData = new AEBusCmdData((byte)AECommandSet.Pulsing);
            generatorCmdData.WriteShort((short)AEPulseParameter.PulseSyncOutput);
            var errorCode = Comm.Execute(generatorCmdData, true);
            if (errorCode != 0)
                return errorCode;
            onOff = System.BitConverter.ToUInt16(generatorCmdData.ReceivedData, 0);
            return errorCode;
        }
        /// <summary>
        /// Function: GetPulsSyncInputDelay. Obtains the pulse sync input delay.
        /// </summary>
        /// <param name="delay">Pulse sync input delay.</param>
        /// <returns>Success or Failure error code.</returns>
        public virtual int GetPulseSyncInputDelay(ref uint delay)
        {
            AEBusCmdData generatorCmdData = new AEBusCmdData((byte)AECommandSet.Pulsing);
            // The index stays zero; the delay is the first 32-bit field of the reply.
            var nextDataIdx = 0;
            generatorCmdData.WriteShort((short)AEPulseParameter.PulseSyncInputDelay);
            var errorCode = Comm.Execute(generatorCmdData, true);
            if (errorCode != 0)
                return errorCode;
            delay = System.BitConverter.ToUInt32(generatorCmdData.ReceivedData, nextDataIdx);
            return errorCode;
        }
        /// <summary>
        /// Function: GetPulseMemoryMode. Obtains the pulse memory mode.
        /// </summary>
        /// <param name="mode">Pulse memory mode.</param>
        /// <returns>Success or Failure error code.</returns>
        public virtual int GetPulseMemoryMode(out ushort mode)
        {
            mode = 0;
            var generatorCmdData = new AEBusCmdData((byte)AECommandSet.Pulsing);
            generatorCmdData.WriteShort((short)AEPulseParameter.PulseMemoryMode);
            int errorCode = Comm.Execute(generatorCmdData, true);
            if (errorCode != 0)
                return errorCode;
            mode = System.BitConverter.ToUInt16(generatorCmdData.ReceivedData, 0);
            return errorCode;
        }
        /// <summary>
        /// Function: GetPulseExplicitEnableMode. Obtains the pulse explicit enable mode.
        /// </summary>
        /// <param name="mode">Pulse explicit enable mode.</param>
        /// <returns>Success or Failure error code.</returns>
        public virtual int GetPulseExplicitEnableMode(out ushort mode)
        {
            mode = 0;
            // Response Buffer.
            var generatorCmdData = new AEBusCmdData((byte)AECommandSet.Pulsing);
            generatorCmdData.WriteShort((short)AEPulseParameter.PulseExplicitEnableMode);
            var errorCode = Comm.Execute(generatorCmdData, true);
            if (errorCode != 0)
                return errorCode;
            mode = System.BitConverter.ToUInt16(generatorCmdData.ReceivedData, 0);
            return errorCode;
        }
        /// <summary>
        /// Function: GetPulseEnabled. Obtains the pulse enabled state.
        /// </summary>
        /// <param name="enabled">Pulse enabled state. 0-disabled, 1-enabled.</param>
        /// <returns>Success or Failure error code.</returns>
        public virtual int GetPulseEnabled(out bool enabled)
        {
            enabled = false;
            var generatorCmdData = new AEBusCmdData((byte)AECommandSet.Pulsing);
            generatorCmdData.WriteShort((short)AEPulseParameter.PulseEnabled);
            var errorCode = Comm.Execute(generatorCmdData, true);
            if (errorCode != 0)
                return errorCode;
            // ToBoolean looks at the first byte only, so any nonzero byte reads as enabled.
            enabled = System.BitConverter.ToBoolean(generatorCmdData.ReceivedData, 0);
            return errorCode;
        }
        /// <summary>
        /// Function: GetPulseArcManagementMode. Obtains the pulse arc management mode.
        /// </summary>
        /// <param name="mode">Pulse arc management mode.</param>
        /// <returns>Success or Failure error code.</returns>
        public virtual int GetPulseArcManagementMode(out ushort mode)
        {
            mode = 0;
            var generatorCmdData = new AEBusCmdData((byte)AECommandSet.Pulsing);
            generatorCmdData.WriteShort((short)AEPulseParameter.ArcManagementMode);
            var errorCode = Comm.Execute(generatorCmdData, true);
            if (errorCode != 0)
                return errorCode;
            mode = System.BitConverter.ToUInt16(generatorCmdData.ReceivedData, 0);
            // The arc management mode is cached in PulseArcMode after a successful read.
            PulseArcMode = mode;
            return errorCode;
        }
        /// <summary>
        /// Gets the value for the slave's maximum on time.
        /// </summary>
        /// <param name="time">
        /// OUT - Slave's maximum on time.
        /// </param>
        /// <returns>
        /// Error code.
        /// </returns>
        public virtual int GetSlaveMaxOnTime(ref uint time)
        {
            var generatorCmdData = new AEBusCmdData((byte)AECommandSet.Pulsing);
            generatorCmdData.WriteShort((short)AEPulseParameter.SlaveMaxOnTime);
            var errorCode = Comm.Execute(generatorCmdData, true);
            if (errorCode != 0)
                return errorCode;
            time = System.BitConverter.ToUInt32(generatorCmdData.ReceivedData, 0);
            return errorCode;
        }
        /// <summary>
        /// Gets the value for the slave's maximum on time for the given state.
        /// </summary>
        /// <param name="state">
        /// Current power state.
        /// </param>
        /// <param name="time">
        /// OUT - Slave's max on time.
        /// </param>
        /// <returns>
        /// Error code with result of the operation.
        /// </returns>
        public virtual int GetSlaveMaxOnTime(int state, ref uint time)
        {
            var generatorCmdData = new AEBusCmdData((byte)AECommandSet.Pulsing);
            // Only the settling state asks for the on time that includes the ignition pulse; all
            // other states read the ordinary slave maximum on time.
            if (state == (int)APPSizes.setting.SETTLING)
                generatorCmdData.WriteShort((short)AEPulseParameter.SlaveMaxOnTimeWithIgnitionPulse);
            else
                generatorCmdData.WriteShort((short)AEPulseParameter.SlaveMaxOnTime);
            var errorCode = Comm.Execute(generatorCmdData, true);
            if (errorCode != 0)
                return errorCode;
            time = System.BitConverter.ToUInt32(generatorCmdData.ReceivedData, 0);
            return errorCode;
        }
        /// <summary>
        /// Function: GetPulseSyncOutputMode. Obtains the pulse Sync output mode (DUP5).
        /// </summary>
        /// <param name="mode">Pulse sync output mode.</param>
        /// <returns>Success or Failure error code.</returns>
        public virtual int GetPulseSyncOutputMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData generatorCmdData = new AEBusCmdData((byte)AECommandSet.Pulsing);
            generatorCmdData.WriteShort((short)AEPulseParameter.PulseSyncOutputMode);
            int errorCode = Comm.Execute(generatorCmdData, true);
            if (errorCode != 0)
                return errorCode;
            mode = System.BitConverter.ToUInt16(generatorCmdData.ReceivedData, 0);
            return errorCode;
        }
        /// <summary>
        /// Function: GetPulseSlaveDutyCycle. Obtains the slave duty cycle from the generator (DUP5).
        /// </summary>
        /// <param name="cycle">Slave duty cycle.</param>
        /// <returns>Success or Failure error code.</returns>
        public virtual int GetPulseSlaveDutyCycle(ref uint cycle)
        {
            var generatorCmdData = new AEBusCmdData((byte)AECommandSet.Pulsing);
            generatorCmdData.WriteShort((short)AEPulseParameter.SlaveDutyCycle);
            var errorCode = Comm.Execute(generatorCmdData, true);
            if (errorCode != 0)
                return errorCode;
            cycle = System.BitConverter.ToUInt32(generatorCmdData.ReceivedData, 0);
            return errorCode;
        }
        /// <summary>
        /// Function: GetPulseSyncDelay. Obtains the pulse Sync delay in microseconds.
        /// </summary>
        /// <param name="state">Current power state.</param>
        /// <param name="delay">Pulse sync delay.</param>
        /// <returns>Success or Failure error code.</returns>
        public virtual int GetPulseSyncDelay(int state, ref uint delay)
        {
            var generatorCmdData = new AEBusCmdData((byte)AECommandSet.Pulsing);
            // Settling selects the delay including the ignition pulse; every other state reads the
            // plain sync delay.
            if (state == (int)APPSizes.setting.SETTLING)
                generatorCmdData.WriteShort((short)AEPulseParameter.PulseSyncDelayWithIgnitionPulse);
            else
                generatorCmdData.WriteUShort((ushort)AEPulseParameter.PulseSyncDelay);
            int errorCode = Comm.Execute(generatorCmdData, true);
            if (errorCode != 0)
                return errorCode;
            delay = System.BitConverter.ToUInt32(generatorCmdData.ReceivedData, 0);
            return errorCode;
        }
        /// <summary>
        /// Gets the minimum pulsing frequency.
        /// </summary>
        /// <param name="frequency">
        /// OUT - Minimum pulsing frequency.
        /// </param>
        /// <returns>
        /// Error code.
        /// </returns>
        public virtual int GetMinimumPulsingFrequency(out uint frequency)
        {
            // Frequency and duty cycle limits are zeroed first, so on failure the caller sees 0,
            // which a range check can treat as an unset bound.
            frequency = 0;
            AEBusCmdData generatorCmdData = new AEBusCmdData((byte)AECommandSet.Pulsing);
            generatorCmdData.WriteShort((short)AEPulseParameter.MinimumPulsingFrequency);
            int errorCode = Comm.Execute(generatorCmdData, true);
            if (errorCode != 0)
                return errorCode;
            frequency = System.BitConverter.ToUInt32(generatorCmdData.ReceivedData, 0);
            return errorCode;
        }
        /// <summary>
        /// Gets the maximum pulsing frequency.
        /// </summary>
        /// <param name="frequency">
        /// OUT - Maximum pulsing frequency.
        /// </param>
        /// <returns>
        /// Error code.
        /// </returns>
        public virtual int GetMaximumPulsingFrequency(out uint frequency)
        {
            frequency = 0;
            var generatorCmdData = new AEBusCmdData((byte)AECommandSet.Pulsing);
            generatorCmdData.WriteShort((short)AEPulseParameter.MaximumPulsingFrequency);
            int errorCode = Comm.Execute(generatorCmdData, true);
            if (errorCode != 0)
                return errorCode;
            frequency = System.BitConverter.ToUInt32(generatorCmdData.ReceivedData, 0);
            return errorCode;
        }
        /// <summary>
        /// Gets the minimum duty cycle for the generator.
        /// </summary>
        /// <param name="dutyCycle">
        /// OUT - Minimum duty cycle.
        /// </param>
        /// <returns>
        /// Error code.
        /// </returns>
        public virtual int GetMinimumDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;
            var generatorCmdData = new AEBusCmdData((byte)AECommandSet.Pulsing);
            generatorCmdData.WriteShort((short)AEPulseParameter.MinimumDutyCycle);
            int errorCode = Comm.Execute(generatorCmdData, true);
            if (errorCode != 0)
                return errorCode;
            dutyCycle = System.BitConverter.ToUInt16(generatorCmdData.ReceivedData, 0);
            return errorCode;
        }
        /// <summary>
        /// Gets the maximum duty cycle for the generator.
        /// </summary>
        /// <param name="dutyCycle">
        /// OUT - Maximum duty cycle.
        /// </param>
        /// <returns>
        /// Error code.
        /// </returns>
        public virtual int GetMaximumDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;
            var generatorCmdData = new AEBusCmdData((byte)AECommandSet.Pulsing);
            generatorCmdData.WriteShort((short)AEPulseParameter.MaximumDutyCycle);
            int errorCode = Comm.Execute(generatorCmdData, true);
            if (errorCode != 0)
                return errorCode;
            dutyCycle = System.BitConverter.ToUInt16(generatorCmdData.ReceivedData, 0);
            return errorCode;
        }
        /// <summary>
        /// Gets the value of the pulse sync input fault timeout.
        /// </summary>
        /// <param name="timeout">
        /// OUT - Timeout for the Pulse sync input fault (in microseconds)
        /// </param>
        /// <returns>
        /// Error code of the function.
        /// </returns>
        public virtual int GetPulseSyncInputFaultTimeout(ref ushort timeout)
        {
            var generatorCmdData = new AEBusCmdData((byte)AECommandSet.Pulsing);
            generatorCmdData.WriteShort((short)AEPulseParameter.PulseSyncInputFaultTimeout);
            int errorCode = Comm.Execute(generatorCmdData, true);
            if (errorCode != 0)
                return errorCode;

            // The timeout is a 16-bit value at offset zero, narrower than the 32-bit delays read
            // by the neighbouring pulse queries.
            timeout = System.BitConverter.ToUInt16(generatorCmdData.ReceivedData, 0);
            return errorCode;
        }
        /// <summary>
        /// Function: GetPowerDissipation. Obtains the power dissipation in watts.
        /// </summary>
        /// <param name="dissipation">Power dissipation in watts.</param>
        /// <returns>Success or Failure error code.</returns>
        public virtual int GetPowerDissipation(ref ushort dissipation)
        {
            // Response Buffer.
            var generatorCmdData = new AEBusCmdData((byte)AECommandSet.Power);
            var errorCode = Comm.Execute(generatorCmdData, true);
            if (errorCode != 0)
                return errorCode;
            var offset = 0;
            dissipation = System.BitConverter.ToUInt16(generatorCmdData.ReceivedData, offset);
            return errorCode;
        }
        /// <summary>
        /// Function: GetDACState. Obtains the state of the DAC.
        /// </summary>
        /// <param name="device">DAC hardware.</param>
        /// <param name="channel">DAC channel/address.</param>
        /// <param name="value">State of the DAC.</param>
        /// <returns>Success or Failure error code.</returns>
        public virtual int GetDACState(byte device, byte channel, ref ushort value)
        {
            // Response Buffer.
            var generatorCmdData = new AEBusCmdData((byte)AECommandSet.DAC);
            // Device and channel are written in that order as single bytes; the generator reads
            // them positionally, so swapping them addresses a different DAC.
            generatorCmdData.WriteByte(device);
            generatorCmdData.WriteByte(channel);
            var errorCode = Comm.Execute(generatorCmdData, true);
            if (errorCode != 0)
                return errorCode;
            value = System.BitConverter.ToUInt16(generatorCmdData.ReceivedData, 0);
            return errorCode;
        }
        /// <summary>
        /// Function: GetUserCardInputLatchData. Obtains the user card input latch data.
        /// </summary>
        /// <param name="data">User card input latch data.</param>
        /// <returns>Success or Failure error code.</returns>
        public virtual int GetUserCardInputLatchData(ref byte data)
        {
            // Response Buffer.
            var generatorCmdData = new AEBusCmdData((byte)AECommandSet.InputOutputLatchData);
            generatorCmdData.WriteByte((byte)AEUserCardLatchData.Input);
            var errorCode = Comm.Execute(generatorCmdData, true);
            if (errorCode != 0)
                return errorCode;
            // Only the first response byte holds the latch bits; any further bytes are ignored.
            data = generatorCmdData.ReceivedData[0];
            return errorCode;
        }
        /// <summary>
        /// Function: GetSPIMotherboardOnboardADCData. Obtains the SPI motherboard onboard ADC data.
        /// </summary>
        /// <param name="data">Motherboard onboard SPI bus ADC data.</param>
        /// <returns>Success or Failure error code.</returns>
        public virtual int GetSPIMotherboardOnboardADCData(ref byte[] data)
        {
            // Response Buffer.
            var generatorCmdData = new AEBusCmdData((byte)AECommandSet.SPIBusADCData);
            generatorCmdData.WriteByte((byte)SPIBusADCDataValue.MotherboardOnboard);
            var errorCode = Comm.Execute(generatorCmdData, true);
            if (errorCode != 0)
                return errorCode;
            // The buffer is sized from the reported response length, so its size follows whatever
            // the board returns, and an empty reply gives an empty array rather than null.
            data = new Byte[generatorCmdData.ReceivedDataLength];
            Array.Copy(generatorCmdData.ReceivedData, data, data.Length);
            return errorCode;
        }
        /// <summary>
        /// Function: GetSPIUserCardADCData. Obtains the SPI user card ADC data.
        /// </summary>
        /// <param name="data">SPI bus User card ADC data.</param>
        /// <returns>Success or Failure error code.</returns>
        public virtual int GetSPIUserCardADCData(ref byte[] data)
        {
            // Response Buffer.
            var generatorCmdData = new AEBusCmdData((byte)AECommandSet.SPIBusADCData);
            generatorCmdData.WriteByte((byte)SPIBusADCDataValue.UserCard);
            var errorCode = Comm.Execute(generatorCmdData, true);
            if (errorCode != 0)
                return errorCode;
            // The size comes from the reply, as for the motherboard ADC, so callers must not
            // assume a fixed number of bytes.
            data = new Byte[generatorCmdData.ReceivedDataLength];
            Array.Copy(generatorCmdData.ReceivedData, data, data.Length);
            return errorCode;
        }
        /// <summary>
        /// Function: GetSPIDCSectionADC2Data. Obtains the SPI DC Section ADC2 data.
        /// </summary>
        /// <param name="data">SPI bus DC section ADC2 data.</param>
        /// <returns>Success or Failure error code.</returns>
        public virtual int GetSPIDCSectionADC2Data(ref byte[] data)
        {
            // Response Buffer.
            var generatorCmdData = new AEBusCmdData((byte)AECommandSet.SPIBusADCData);
            generatorCmdData.WriteByte((byte)SPIBusADCDataValue.DCSectionADC2);
            var errorCode = Comm.Execute(generatorCmdData, true);
            if (errorCode != 0)
                return errorCode;
            // The copy length equals the reported length, so the received buffer must hold at
            // least that many bytes.
            data = new Byte[generatorCmdData.ReceivedDataLength];
            Array.Copy(generatorCmdData.ReceivedData, data, data.Length);
            return errorCode;
        }
        /// <summary>
        /// Function: GetSPIDCSectionADC1Data. Obtains the SPI DC section ADC1.
        /// </summary>
        /// <param name="data">SPI bus DC section ADC1 data.</param>
        /// <returns>Success or Failure error code.</returns>
        public virtual int GetSPIDCSectionADC1Data(ref byte[] data)
        {
            // Response Buffer.
            var generatorCmdData = new AEBusCmdData((byte)AECommandSet.SPIBusADCData);
            generatorCmdData.WriteByte((byte)SPIBusADCDataValue.DCSectionADC1);
            var errorCode = Comm.Execute(generatorCmdData, true);
            if (errorCode != 0)
                return errorCode;
            // The caller's array is replaced only on success; on failure the reference passed in
            // is left as it was.
            data = new Byte[generatorCmdData.ReceivedDataLength];
            Array.Copy(generatorCmdData.ReceivedData, data, data.Length);
            return errorCode;
        }
        /// <summary>
        /// Function: GetSLIRFCBoardADCData. Obtains the SPI RF cage ADC data.
        /// </summary>
        /// <param name="data">SPI bus RF cage ADC data</param>
        /// <returns>Success or Failure error code.</returns>
        public virtual int GetSPIRFCBoardADCData(ref byte[] data)
        {
            // Response Buffer.
            var generatorCmdData = new AEBusCmdData((byte)AECommandSet.SPIBusADCData);
            generatorCmdData.WriteByte((byte)SPIBusADCDataValue.RFCBoard);
            var errorCode = Comm.Execute(generatorCmdData, true);
            if (errorCode != 0)
                return errorCode;
            // The RF board ADC data is returned as raw bytes; decoding them into readings is left
            // to the caller.
            data = new Byte[generatorCmdData.ReceivedDataLength];
            Array.Copy(generatorCmdData.ReceivedData, data, data.Length);
            return errorCode;
        }
        /// <summary>
        /// Function: GetUncorrectedVoltageMeasurementData. Obtains the FPGA uncorrected voltage data.
        /// </summary>
        /// <param name="reflectedQ">Reflected voltage Q.</param>
        /// <param name="reflectedI">Reflected voltage I.</param>
        /// <param name="forwardQ">Forward voltage Q.</param>
        /// <param name="forwardI">Forward voltage I.</param>
        /// <returns>Error code indicating success or failure.</returns>
        public virtual int GetUncorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            // Response Buffer.
            var generatorCmdData = new AEBusCmdData((byte)AECommandSet.FPGAMeasurements);
            generatorCmdData.WriteByte((byte)AEFPGAMeasurements.Voltage);
            var errorCode = Comm.Execute(generatorCmdData, true);
            if (errorCode != 0)
                return errorCode;

            // The response holds four signed 32-bit values in the order reflected Q, reflected I,
            // forward Q, forward I, at offsets 0, 4, 8 and 12, so 16 bytes are needed.
            reflectedQ = System.BitConverter.ToInt32(generatorCmdData.ReceivedData, 0);
            reflectedI = System.BitConverter.ToInt32(generatorCmdData.ReceivedData, 4);
            forwardQ = System.BitConverter.ToInt32(generatorCmdData.ReceivedData, 8);
            forwardI = System.BitConverter.ToInt32(generatorCmdData.ReceivedData, 12);
            return errorCode;
        }
        /// <summary>
        /// Function: GetCorrectedVoltageMeasurementData. Obtains the FPGA corrected voltage data.
        /// </summary>
        /// <param name="reflectedQ">Reflected voltage Q.</param>
        /// <param name="reflectedI">Reflected voltage I.</param>
        /// <param name="forwardQ">Forward voltage Q.</param>
        /// <param name="forwardI">Forward voltage I.</param>
        /// <returns>Error code indicating success or failure.</returns>
        public virtual int GetCorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            // Response Buffer.
            var generatorCmdData = new AEBusCmdData((byte)AECommandSet.FPGAMeasurements);
            generatorCmdData.WriteByte((byte)AEFPGAMeasurements.CorrectedVoltage);
            var errorCode = Comm.Execute(generatorCmdData, true);
            if (errorCode != 0)
                return errorCode;

            // Corrected voltages use the same 16-byte layout as the uncorrected ones and differ
            // only in the selector byte.
            reflectedQ = System.BitConverter.ToInt32(generatorCmdData.ReceivedData, 0);
            reflectedI = System.BitConverter.ToInt32(generatorCmdData.ReceivedData, 4);
            forwardQ = System.BitConverter.ToInt32(generatorCmdData.ReceivedData, 8);
            forwardI = System.BitConverter.ToInt32(generatorCmdData.ReceivedData, 12);
            return errorCode;
        }
        /// <summary>
        /// Gets the corrected power measurement data for the FPGA.
        /// </summary>
        /// <param name="reflectedQ">Reflected power Q.</param>
        /// <param name="reflectedI">Reflected power I.</param>
        /// <param name="forwardQ">Forward power Q.</param>
        /// <param name="forwardI">Forward power I.</param>
        /// <returns>Error code indicating success or failure.</returns>
        public virtual int GetCorrectedPowerMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            // Response Buffer.
            var generatorCmdData = new AEBusCmdData((byte)AECommandSet.FPGAMeasurements);
            generatorCmdData.WriteByte((byte)AEFPGAMeasurements.CorrectedPower);
            var errorCode = Comm.Execute(generatorCmdData, true);
            if (errorCode != 0)
                return errorCode;

            reflectedQ = System.BitConverter.ToInt32(generatorCmdData.ReceivedData, 0);
            reflectedI = System.BitConverter.ToInt32(generatorCmdData.ReceivedData, 4);
            forwardQ = System.BitConverter.ToInt32(generatorCmdData.ReceivedData, 8);
            forwardI = System.BitConverter.ToInt32(generatorCmdData.ReceivedData, 12);
            return errorCode;
        }
        /// <summary>
        /// Function: GetUserCardOutputLatchData. Obtains the user card output latch data.
        /// </summary>
        /// <param name="data">User card output latch data.</param>
        /// <returns>Success or Failure error code.</returns>
        public virtual int GetUserCardOutputLatchData(ref byte data)
        {
            // Response Buffer.
            var generatorCmdData = new AEBusCmdData((byte)AECommandSet.OutputLevelLatchData);
            // The output level latch has its own command and selector, separate from the input
            // latch command used above.
            generatorCmdData.WriteByte((byte)AEUserCardLatchData.OutputLevel);
            var errorCode = Comm.Execute(generatorCmdData, true);
            if (errorCode != 0)
                return errorCode;

            data = generatorCmdData.ReceivedData[0];
            return errorCode;
        }
        /// <summary>
        /// Function: GetLEDPanelOutputLatchState. Obtains the LED panel output latch state.
        /// </summary>
        /// <param name="data">Output latch state.</param>
        /// <returns>Success or Failure error code.</returns>
        public virtual int GetLEDPanelOutputLatchState(ref byte data)
        {
            // Response Buffer.
            var generatorCmdData = new AEBusCmdData((byte)AECommandSet.OutputSensorLatchData);
            // The LED panel state is read through the output sensor latch selector and returns a
            // single byte of latch bits.
            generatorCmdData.WriteByte((byte) AEUserCardLatchData.OutputSensor);
            var errorCode = Comm.Execute(generatorCmdData, true);
            if (errorCode != 0)
                return errorCode;

            data = generatorCmdData.ReceivedData[0];
            return errorCode;
        }
    }
}
