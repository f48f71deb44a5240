/*
 * Reads tuning, pulsing, CEX, IMD, user-setting, statistics, thermistor and fast data acquisition
 * values from the generator, with one bus request per call. Each getter builds an AEBusCmdData,
 * mostly for TechDMACmds with a SubCommand number and sometimes a selector payload, and sends it
 * through the shared Comm object. On a zero result it decodes ReceivedData at fixed byte offsets
 * into its ref or out parameters. Any nonzero code is returned unchanged, and ref outputs then
 * keep the caller's values. The getters share no state of their own beyond Comm and, for the
 * thermistor read, the PIN characters.
 */
using System;
using AECommLibrary;
using System.Threading;

namespace VFP.Devices
{
    /// <summary>
    /// VFP32 V5 / VFG150
    /// </summary>
    internal partial class Device_7434730_A00 : AEDevice,
        VFP.Forms.Main.Input.IPowerOnOff,
        VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnly,
        VFP.Forms.Main.Readout.IOutputVoltageCurrentDualPulsingControl,
        VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        VFP.Forms.Main.Input.IRegulationMode,
        VFP.Forms.Main.Input.IControlMode,
        VFP.Forms.Main.Input.ISetpoint,
        VFP.Forms.Main.Input.ISetpointDualLevelPulsing,
        VFP.Forms.Main.Readout.IExternalReadbackBias,
        VFP.Forms.Main.Info.IUnitInfo,
        VFP.Forms.Main.Info.IGeneratorReadings,
        VFP.Forms.Main.Info.IFenneRo,
        VFP.Forms.Main.Info.IProcessStatus,
        VFP.Forms.Main.Info.IFaultsWarnings,
        VFP.Forms.Main.IBasicViewDualPulsing,
        VFP.Forms.Main.IBasicViewStandard,
        VFP.Forms.Configuration.SerialPort.ISerialPort,
        VFP.Forms.Configuration.Network.INetwork,
        VFP.Forms.Configuration.Watchdog.IWatchdog,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        VFP.Forms.Configuration.Limits.IPowerLimits,
        VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.Configuration.Recipe.IRecipe,
        VFP.Forms.Configuration.IEditRecipeDualPulsing,
        VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Configuration.IMD.IIMDControl,
        VFP.Forms.Configuration.Pulsing.IPulsingMode,
        VFP.Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend,
        VFP.Forms.Configuration.Pulsing.IPulsingParameters,
        VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingOutput,
        VFP.Forms.Configuration.Pulsing.IPulsingRamp,
        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
        VFP.Forms.Configuration.Frequency.IFastIgnition,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasic,
        VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IIgnitionMode,
        VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyStep,
        VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.ISweepParametersFreqStepDirectionMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencySkip,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenths,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.UserCard.IUserCardConfiguration,
        VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
        VFP.Forms.Configuration.General.ISetpointChangeMaskTime,
        VFP.Forms.Configuration.General.IUnlockedFaultLatchState,
        VFP.Forms.Configuration.ConfigFile.IDeviceConfig,
        VFP.Forms.Configuration.SyncTech.ISyncTech,
        VFP.Forms.SmithChart.ISmithChart,
        VFP.Forms.Logging.ILogging,
        VFP.Forms.Monitor.IMonitor,
        VFP.Forms.Statistics.IStatisticsDisplay,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
        VFP.Forms.FastDAQ.IFastDAQ,
        VFP.Forms.Technical.PIN.IPINEdit,
        VFP.Forms.Technical.ControlLoop.ILoopOperation,
        VFP.Forms.Technical.ControlLoop.IDACSlider,
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        VFP.Forms.Technical.SPIBusADCData.IMainBoostADC,
        VFP.Forms.Technical.SPIBusADCData.IBuckADC,
        VFP.Forms.Technical.SPIBusADCData.IRFControlADC,
        VFP.Forms.Technical.Measurement.IMeasurementData,
        VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        VFP.Forms.Technical.UserCard.IUserCardBase,
        VFP.Forms.Technical.UserCard.IInputLatchData,
        VFP.Forms.Technical.UserCard.IOutputLatchData,
        VFP.Forms.Technical.UserCard.IUserCardSetpointInput,
        VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,
        VFP.Forms.Technical.UserCard.IForwardPowerDAC,
        VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
        VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
        VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor,
        VFP.Forms.Technical.Thermistor.IBoostThermistor,
        VFP.Forms.Technical.Thermistor.IBuckThermistor,
        VFP.Forms.Technical.Thermistor.IRFControlThermistor,
        VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing,
        VFP.Forms.Technical.DMA.IDCSectionFPGA,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        VFP.Forms.Technical.Fan.IFanOperation4,
        VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
        VFP.Forms.Technical.Fan.IFanAirFlow,
        VFP.Forms.Technical.LEDPanel.ILEDPanel,
        VFP.Forms.Technical.DCSection.IACLine3Phase,
        VFP.Forms.Technical.DCSection.IDCVoltageCurrent,
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        VFP.Forms.Technical.DCFaultLog.IDCFaultLog,
        VFP.Forms.EEPROM.IEEPROMDigitalSignature,
        VFP.Forms.EEPROM.IEEPROM,
        VFP.Forms.TuningLog.ITuningLogDualPulsing,
        VFP.Forms.TuningLog.ITuningLog,
        VFP.Forms.SweepLog.ISweepLog,
        VFP.Forms.ResetStatistics.IResetStatistics,
        VFP.Forms.DataLogging.IDataLogging,
        VFP.Forms.DataLogging.IInternalLogging,
        VFP.Forms.DataLogging.ILoggingEvent,
        VFP.Forms.DataLogging.ICommunicationLogging,
        VFP.Forms.ConfigFileEditor.IConfigFile,
        VFP.Forms.EasyButton.IEasyButtonConfigFile,
        VFP.Forms.EasyButton.IEasyButton,
        VFP.Forms.AutoRun.IAutoRunDualPulsing,
        VFP.Forms.AutoRun.IAutoRun
    {
        // Reads one thermistor through the ThermistorMonitor command rather than TechDMACmds. The
        // channel byte sent depends on both T and the first PIN character. A T outside the range
        // accepted by that branch returns -1 before anything is sent.
        public virtual int GetRFControlThermistorTemperature(byte T, ref Int16 temp)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)TechCmds.ThermistorMonitor);
            if (PIN[0] == 'B')//VFG150
            {
                // When PIN starts with 'B', only T from 1 to 6 is accepted. For example, T = 0 or
                // T = 7 returns -1.
                if (T >= 1 && T <= 6)
                {
                    // Adds 21 to T, which maps the six inputs onto channel bytes 22 to 27. For
                    // example, T = 3 sends 25. The cast cannot overflow because T is at most 6
                    // here.
                    byte index = (byte)(T + 21);
                    cmdData.WriteByte(index);
                }
                else return -1;//bad input argument
            }
            else
            {
                // Any other first PIN character accepts only two sensors: T = 1 sends channel 12
                // and T = 2 sends channel 13. Every other T returns -1.
                if (T == 1) cmdData.WriteByte(12);
                else if (T == 2) cmdData.WriteByte(13);
                else return -1;//bad input argument
            }

            // A nonzero code from Comm is passed back as is, so temp keeps whatever the caller put
            // in it.
            int error = Comm.Execute(cmdData, true);
            if (error != 0) return error;

            // Reads the first two reply bytes as a signed 16-bit value, so readings below zero
            // come back negative. BitConverter uses the host's byte order.
            temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            return error;
        }
        #region FrequencyOrPowerStep
        // SubCommand 1 with no payload. The reply's first four bytes become a 32-bit minimum. This
        // and the next getter return the pair of step bounds the frequency step settings work
        // within.
        public virtual int GetFrequencyStepMinimum(ref uint min)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)TechCmds.TechDMACmds);
            cmdData.SubCommand = 1;
            int error = Comm.Execute(cmdData, true);
            if (error != 0) return error;
            min = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return error;


        }
        // SubCommand 2 has the same layout as the minimum: four bytes read as an unsigned 32-bit
        // value from offset 0.
        public virtual int GetFrequencyStepMaximum(ref uint max)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)TechCmds.TechDMACmds);
            cmdData.SubCommand = 2;
            int error = Comm.Execute(cmdData, true);
            if (error != 0) return error;
            max = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return error;
        }
        // SubCommand 3 with no payload returns a 16-bit gain from reply bytes 0 and 1.
        public virtual int GetStepUpGain(ref ushort gain)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)TechCmds.TechDMACmds);
            cmdData.SubCommand = 3;
            int error = Comm.Execute(cmdData, true);
            if (error != 0) return error;
            gain = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return error;
        }
        // SubCommand 4 mirrors the step up gain read: no payload, and a 16-bit value at offset 0.
        public virtual int GetStepDownGain(ref ushort gain)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)TechCmds.TechDMACmds);
            cmdData.SubCommand = 4;
            int error = Comm.Execute(cmdData, true);
            if (error != 0) return error;
            gain = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return error;
        }
        // SubCommand 6 with an empty payload. This overload sends no state selector, unlike the
        // one below.
        public virtual int GetGammaThresholdHigh(ref ushort threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)TechCmds.TechDMACmds);
            cmdData.SubCommand = 6;
            int error = Comm.Execute(cmdData, true);
            if (error != 0) return error;
            threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return error;
        }
        // Same SubCommand 6, but with a 16-bit pulsing state selector written first. The device
        // tells the two overloads apart only by whether this payload is present.
        public virtual int GetGammaThresholdHigh(int state, ref ushort threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)TechCmds.TechDMACmds);
            cmdData.SubCommand = 6;
            // Maps state 0 to State0 and state 1 to State1. Any other value, for example 2 or -1,
            // selects Common, so an out of range state is never rejected here.
            if (state == 0) cmdData.WriteUShort((ushort)AEBusEnums.PulsingStateSelect.State0);
            else if (state == 1) cmdData.WriteUShort((ushort)AEBusEnums.PulsingStateSelect.State1);
            else cmdData.WriteUShort((ushort)AEBusEnums.PulsingStateSelect.Common);
            int error = Comm.Execute(cmdData, true);
            if (error != 0) return error;
            threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return error;
        }
        // SubCommand 7 with no selector is the low threshold counterpart of the high threshold
        // read above. The reply layout is the same.
        public virtual int GetGammaThresholdLow(ref ushort threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)TechCmds.TechDMACmds);
            cmdData.SubCommand = 7;
            int error = Comm.Execute(cmdData, true);
            if (error != 0) return error;
            threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return error;
        }
        // SubCommand 7 with the same state mapping as the high threshold overload: 0, 1, or
        // anything else for Common.
        public virtual int GetGammaThresholdLow(int state, ref ushort threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)TechCmds.TechDMACmds);
            cmdData.SubCommand = 7;
            if (state == 0) cmdData.WriteUShort((ushort)AEBusEnums.PulsingStateSelect.State0);
            else if (state == 1) cmdData.WriteUShort((ushort)AEBusEnums.PulsingStateSelect.State1);
            else cmdData.WriteUShort((ushort)AEBusEnums.PulsingStateSelect.Common);
            int error = Comm.Execute(cmdData, true);
            if (error != 0) return error;
            threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return error;
        }
        // SubCommand 8 with no payload returns a 16-bit count at offset 0.
        public virtual int GetMaxTuningCount(ref ushort count)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)TechCmds.TechDMACmds);
            cmdData.SubCommand = 8;
            int error = Comm.Execute(cmdData, true);
            if (error != 0) return error;
            count = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return error;
        }
        // Sends the same SubCommand 8 as GetMaxTuningCount but adds a 16-bit payload of 1. That
        // extra argument is the only thing that distinguishes the pulsing count request.
        public virtual int GetMaxTuningCountPulsing(ref ushort count)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)TechCmds.TechDMACmds);
            cmdData.SubCommand = 8;
            // Written as a signed short, unlike the WriteUShort selectors used elsewhere. For the
            // value 1 the two bytes are the same either way.
            cmdData.WriteShort(1);
            int error = Comm.Execute(cmdData, true);
            if (error != 0) return error;
            count = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return error;
        }
        #endregion
        #region FrequencyOrPowerStepEnhanced

        // SubCommand 15 with no payload returns the ignition mode as a 16-bit value from reply
        // bytes 0 and 1.
        public virtual int GetIgnitionMode(ref ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)TechCmds.TechDMACmds);
            cmdData.SubCommand = 15;
            int error = Comm.Execute(cmdData, true);
            if (error != 0) return error;
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return error;
        }
        #endregion

        #region CexControl
        // SubCommand 16 with no payload returns the lock mode as a 16-bit value at offset 0.
        public virtual int GetCexLockMode(ref ushort LockMode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)TechCmds.TechDMACmds);
            cmdData.SubCommand = 16;
            int error = Comm.Execute(cmdData, true);
            if (error != 0) return error;
            LockMode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return error;
        }
        // SubCommand 17 decodes only two reply bytes and widens them into the uint parameter, so
        // the value returned is never above 65535.
        public virtual int GetScanStepSize(ref uint stepSize)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)TechCmds.TechDMACmds);
            cmdData.SubCommand = 17;
            int error = Comm.Execute(cmdData, true);
            if (error != 0) return error;
            stepSize = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return error;
        }
        // SubCommand 20 with no payload returns the output mode as a 16-bit value at offset 0.
        public virtual int GetCexOutputMode(ref ushort OutputMode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)TechCmds.TechDMACmds);
            cmdData.SubCommand = 20;
            int error = Comm.Execute(cmdData, true);
            if (error != 0) return error;
            OutputMode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return error;
        }

        #endregion

        #region TransparentModeFreqStep
        // SubCommand 22 without a selector. The overload below adds the pulsing state selector.
        public virtual int GetTuningStepTime(ref ushort time)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)TechCmds.TechDMACmds);
            cmdData.SubCommand = 22;
            int error = Comm.Execute(cmdData, true);
            if (error != 0) return error;
            time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return error;
        }
        // SubCommand 22 with the state selector. 0 maps to State0, 1 to State1, and anything else
        // to Common.
        public virtual int GetTuningStepTime(int state, ref ushort time)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)TechCmds.TechDMACmds);
            cmdData.SubCommand = 22;
            if (state == 0) cmdData.WriteUShort((ushort)AEBusEnums.PulsingStateSelect.State0);
            else if (state == 1) cmdData.WriteUShort((ushort)AEBusEnums.PulsingStateSelect.State1);
            else cmdData.WriteUShort((ushort)AEBusEnums.PulsingStateSelect.Common);
            int error = Comm.Execute(cmdData, true);
            if (error != 0) return error;
            time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return error;
        }
        // SubCommand 23 with no payload returns a 16-bit delay from the first two reply bytes.
        public virtual int GetTuningGainDelay(ref ushort delay)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)TechCmds.TechDMACmds);
            cmdData.SubCommand = 23;
            int error = Comm.Execute(cmdData, true);
            if (error != 0) return error;
            delay = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return error;
        }

        #endregion

        #region IMD
        // SubCommand 43 with no payload returns the filter frequency as a 16-bit value at offset
        // 0.
        public virtual int GetIMDFilterFrequency(ref ushort IMDFilterFrequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)TechCmds.TechDMACmds);
            cmdData.SubCommand = 43;
            int error = Comm.Execute(cmdData, true);
            if (error != 0) return error;
            IMDFilterFrequency = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return error;
        }
        #endregion

        #region Phase
        // SubCommand 44 returns the phase offset as an unsigned 16-bit value read from reply bytes
        // 0 and 1.
        public virtual int GetCEXOutputPhaseOffset(ref ushort OutputPhaseOffset)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)TechCmds.TechDMACmds);
            cmdData.SubCommand = 44;
            int error = Comm.Execute(cmdData, true);
            if (error != 0) return error;
            OutputPhaseOffset = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return error;
        }
        #endregion

        #region UserAccessSettings
        // SubCommand 45 is decoded as signed 16-bit, unlike its neighbours, so a coefficient below
        // zero comes back negative.
        public virtual int GetUserPowerCorrectionCoefficient(ref short coeff)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)TechCmds.TechDMACmds);
            cmdData.SubCommand = 45;
            int error = Comm.Execute(cmdData, true);
            if (error != 0) return error;
            coeff = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            return error;
        }
        // SubCommand 49 with no payload returns the memory mode as a 16-bit value at offset 0.
        public virtual int GetUserLimitMemoryMode(ref ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)TechCmds.TechDMACmds);
            cmdData.SubCommand = 49;
            int error = Comm.Execute(cmdData, true);
            if (error != 0) return error;
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return error;
        }
        // SubCommand 51 with no payload returns the fixed frequency memory mode as a 16-bit value
        // at offset 0.
        public virtual int GetFixedFrequencyMemoryMode(ref ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)TechCmds.TechDMACmds);
            cmdData.SubCommand = 51;
            int error = Comm.Execute(cmdData, true);
            if (error != 0) return error;
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return error;
        }
        // SubCommand 52 with no payload selects the variable to fixed direction.
        // GetFixedToVariableTuningMode sends the same SubCommand with a payload of 1.
        public virtual int GetVariableToFixedTuningMode(ref ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)TechCmds.TechDMACmds);
            cmdData.SubCommand = 52;
            int error = Comm.Execute(cmdData, true);
            if (error != 0) return error;
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return error;
        }
        // Same SubCommand 52 as the variable to fixed read. The added 16-bit value 1 is what makes
        // the device report the other direction.
        public virtual int GetFixedToVariableTuningMode(ref ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)TechCmds.TechDMACmds);
            cmdData.SubCommand = 52; cmdData.WriteUShort(1);
            int error = Comm.Execute(cmdData, true);
            if (error != 0) return error;
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return error;
        }
        #endregion

        #region UserReadbackFilter
        // Both out parameters are zeroed first because C# requires every out argument to be
        // assigned before the early error return. A failed call therefore reports 0 for both
        // values rather than leaving them unset.
        public virtual int GetUserReadbackFilterConfig(out byte UserReadbackDAC, out uint UserFilterTimeConstant)
        {
            UserReadbackDAC = 0;
            UserFilterTimeConstant = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)TechCmds.TechDMACmds);
            cmdData.SubCommand = 53;
            int error = Comm.Execute(cmdData, true);
            if (error != 0) return error;
            // Byte 0 holds the DAC selection. The time constant follows immediately at bytes 1 to
            // 4 with no padding, so it starts at an odd offset.
            UserReadbackDAC = cmdData.ReceivedData[0];
            UserFilterTimeConstant = BitConverter.ToUInt32(cmdData.ReceivedData, 1);
            return error;
        }
        #endregion

        #region DualPulsingControls
        // SubCommand 54 with the Retrieve selector returns, in one reply, the shared pulsing
        // settings followed by one block per state. Every value is decoded at a fixed offset, and
        // the reply must hold at least 56 bytes for the last field to be read.
        public virtual int GetDualPulsingControls(ref ushort pulsingEnabled, ref ushort pulsingDutyCycle, ref uint pulsingFrequency,
            ref uint stateOneSyncDelay, ref uint stateOneSetpoint, ref ushort stateOneRegulationMode, ref ushort stateOneAutoFreqTuning, ref uint stateOneFixedFreq, ref uint stateOneTuningStartFreq,
            ref uint stateZeroSyncDelay, ref uint stateZeroSetpoint, ref ushort stateZeroRegulationMode, ref ushort stateZeroAutoFreqTuning, ref uint stateZeroFixedFreq, ref uint stateZeroTuningStartFreq)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)TechCmds.TechDMACmds);
            cmdData.SubCommand = 54; cmdData.WriteUShort((ushort)VFP.Definitions.TestCommands.PulsingControl.Retrieve);
            int error = Comm.Execute(cmdData, true);
            if (error != 0) return error;
            // Bytes 0 to 7 are common to both states. They hold enable (0 to 1), duty cycle (2 to
            // 3) and pulsing frequency (4 to 7).
            pulsingEnabled = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            pulsingDutyCycle = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            pulsingFrequency = BitConverter.ToUInt32(cmdData.ReceivedData, 4);
            // The state one block starts at byte 8: sync delay 8 to 11, setpoint 12 to 15, and
            // regulation mode 16 to 17. Bytes 18 to 21 are not read.
            stateOneSyncDelay = BitConverter.ToUInt32(cmdData.ReceivedData, 8);
            stateOneSetpoint = BitConverter.ToUInt32(cmdData.ReceivedData, 12);
            stateOneRegulationMode = BitConverter.ToUInt16(cmdData.ReceivedData, 16);
            // Bytes 22 to 23 hold the auto tuning flag, 24 to 27 the fixed frequency, and 28 to 31
            // the tuning start frequency.
            stateOneAutoFreqTuning = BitConverter.ToUInt16(cmdData.ReceivedData, 22);
            stateOneFixedFreq = BitConverter.ToUInt32(cmdData.ReceivedData, 24);
            stateOneTuningStartFreq = BitConverter.ToUInt32(cmdData.ReceivedData, 28);
            // The state zero block repeats the state one layout 24 bytes later. For example, the
            // sync delay moves from 8 to 32 and the start frequency from 28 to 52, and bytes 42 to
            // 45 are skipped here as 18 to 21 were.
            stateZeroSyncDelay = BitConverter.ToUInt32(cmdData.ReceivedData, 32);
            stateZeroSetpoint = BitConverter.ToUInt32(cmdData.ReceivedData, 36);
            stateZeroRegulationMode = BitConverter.ToUInt16(cmdData.ReceivedData, 40);
            stateZeroAutoFreqTuning = BitConverter.ToUInt16(cmdData.ReceivedData, 46);
            stateZeroFixedFreq = BitConverter.ToUInt32(cmdData.ReceivedData, 48);
            stateZeroTuningStartFreq = BitConverter.ToUInt32(cmdData.ReceivedData, 52);
            return error;
        }
        #endregion

        #region FastDAQ
        // The four configuration getters all send SubCommand 55 and differ only in the
        // FastDAQConfiguration selector written as the payload. This one decodes a 16-bit value at
        // offset 0.
        public virtual int GetFastDAQMemoryType(ref ushort type)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)TechCmds.TechDMACmds);
            cmdData.SubCommand = 55; cmdData.WriteUShort((ushort)VFP.Definitions.TestCommands.FastDAQConfiguration.MemoryType);
            int error = Comm.Execute(cmdData, true);
            if (error != 0) return error;
            type = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return error;
        }
        // SubCommand 55 with the TriggerSource selector returns a 16-bit value from reply bytes 0
        // and 1.
        public virtual int GetFastDAQTriggerSource(ref ushort source)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)TechCmds.TechDMACmds);
            cmdData.SubCommand = 55; cmdData.WriteUShort((ushort)VFP.Definitions.TestCommands.FastDAQConfiguration.TriggerSource);
            int error = Comm.Execute(cmdData, true);
            if (error != 0) return error;
            source = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return error;
        }
        // SubCommand 55 with the TriggerPosition selector returns a 16-bit value at offset 0.
        public virtual int GetFastDAQTriggerPosition(ref ushort position)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)TechCmds.TechDMACmds);
            cmdData.SubCommand = 55; cmdData.WriteUShort((ushort)VFP.Definitions.TestCommands.FastDAQConfiguration.TriggerPosition);
            int error = Comm.Execute(cmdData, true);
            if (error != 0) return error;
            position = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return error;
        }
        // Unlike the other three configuration reads, the sample rate is decoded as four bytes
        // into a 32-bit value.
        public virtual int GetFastDAQSampleRate(ref uint rate)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)TechCmds.TechDMACmds);
            cmdData.SubCommand = 55; cmdData.WriteUShort((ushort)VFP.Definitions.TestCommands.FastDAQConfiguration.SampleRate);
            int error = Comm.Execute(cmdData, true);
            if (error != 0) return error;
            rate = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return error;
        }
        // SubCommand 56 passes false to Comm.Execute, as GetFastDAQData does, where most other
        // getters in this class pass true. The status arrives as a single byte of flags.
        public virtual int GetFastDAQStatus(ref bool acquireData, ref bool armed, ref bool triggered, ref bool dataAvailable, ref bool dataOverflow)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)TechCmds.TechDMACmds);
            cmdData.SubCommand = 56;
            int error = Comm.Execute(cmdData, false);
            if (error != 0) return error;
            // Only bits 0 to 4 are decoded and bits 5 to 7 are ignored. For example, a reg of 0x0A
            // sets armed (0x02) and dataAvailable (0x08) and leaves the other three flags false.
            byte reg = cmdData.ReceivedData[0];
            acquireData = ((reg & 0x01) == 0x01);
            armed = ((reg & 0x02) == 0x02);
            triggered = ((reg & 0x04) == 0x04);
            dataAvailable = ((reg & 0x08) == 0x08);
            dataOverflow = ((reg & 0x10) == 0x10);
            return error;
        }
        // SubCommand 57 sends the channel and then the page number, each as 16 bits. The page
        // payload is copied into a freshly allocated array, so the caller's array object is
        // replaced on success.
        public virtual int GetFastDAQData(ushort channel, ushort pageNum, ref byte[] data, ref ushort lastPageNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)TechCmds.TechDMACmds);
            cmdData.SubCommand = 57; cmdData.WriteUShort(channel); cmdData.WriteUShort(pageNum);
            int error = Comm.Execute(cmdData, false);
            if (error != 0) return error;
            // Reply bytes 0 to 1 and 6 to 7 are not read. Bytes 2 to 3 hold lastPageNum, bytes 4
            // to 5 hold the payload length, and the samples start at byte 8.
            lastPageNum = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            ushort length = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
            // A length of 0 yields an empty array. For a length of 256, reply bytes 8 to 263 are
            // copied. If the reply holds fewer than 8 plus length bytes, Array.Copy throws instead
            // of returning an error code.
            data = new byte[length];
            Array.Copy(cmdData.ReceivedData, 8, data, 0, length);
            return error;
        }
        #endregion

        #region ReadFPGARegister
        // SubCommand 58 takes a one-byte payload of 1, not the 16-bit selectors used elsewhere.
        // Both out values are preset to 0 so a failed call reports zeros.
        public virtual int GetPowerEdgeRampTime(out ushort state1Time, out ushort state0Time)
        {
            state1Time = 0; state0Time = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)TechCmds.TechDMACmds);
            cmdData.SubCommand = 58;
            cmdData.WriteByte(1);
            int error = Comm.Execute(cmdData, true);
            if (error != 0) return error;
            // State 1's time comes first, at bytes 0 to 1, and state 0's time follows at bytes 2
            // to 3.
            state1Time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            state0Time = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            return error;
        }

        #endregion

        #region Statistics
        /// <summary>
        /// This function read the selected statistics measurement strings 
        /// </summary>
        /// <param name="data">raw data</param>
        /// <returns>error code. If 0, no error</returns>
        public virtual int GetStatisticsData(ref byte[] data)
        {
            // SubCommand 60 with a 16-bit argument of 2. The raw bytes are returned undecoded for
            // the caller to parse.
            AEBusCmdData cmdData = new AEBusCmdData((byte)TechCmds.TechDMACmds);
            cmdData.SubCommand = 60;
            cmdData.WriteUShort(2);
            int error = Comm.Execute(cmdData, true);
            if (error != 0) return error;
            // The caller's array is reused whenever it is already long enough. Bytes past
            // ReceivedDataLength therefore keep whatever they held before, and a new array is made
            // only when the reply is longer.
            if (data.Length < cmdData.ReceivedDataLength) data = new byte[cmdData.ReceivedDataLength];
            // Copies only the reply's bytes, whatever the buffer's length.
            Array.Copy(cmdData.ReceivedData, data, cmdData.ReceivedDataLength);
            return error;
        }
        #endregion

        #region FastIgnition
        // SubCommand 62 with no payload returns the sweep time as a 16-bit value at offset 0.
        public virtual int GetFastIgnitionSweepTime(ref ushort CurrentSweepTime)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)TechCmds.TechDMACmds);
            cmdData.SubCommand = 62;
            int error = Comm.Execute(cmdData, true);
            if (error != 0) return error;
            CurrentSweepTime = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return error;
        }
        // SubCommand 63 with no payload returns the ramp time as a 16-bit value at offset 0.
        public virtual int GetFastIgnitionRampTime(ref ushort CurrentRampTime)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)TechCmds.TechDMACmds);
            cmdData.SubCommand = 63;
            int error = Comm.Execute(cmdData, true);
            if (error != 0) return error;
            CurrentRampTime = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return error;
        }
        #endregion
        // SubCommand 64 uses the same request and reply shape as GetPowerEdgeRampTime. It sends a
        // one-byte 1, gets state 1's time at bytes 0 to 1 and state 0's at 2 to 3, and reports
        // zeros on failure.
        public virtual int GetFrequencyEdgeRampTime(out ushort state1Time, out ushort state0Time)
        {
            state1Time = 0; state0Time = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)TechCmds.TechDMACmds);
            cmdData.SubCommand = 64;
            cmdData.WriteByte(1);

            int error = Comm.Execute(cmdData, true);
            if (error != 0) return error;
            state1Time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            state0Time = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            return error;
        }

        // The four measured pulsing getters all send SubCommand 65, and the 16-bit payload from 0
        // to 3 picks what is measured. Selector 0 returns a 32-bit frequency at bytes 0 to 3 and a
        // 16-bit duty cycle at bytes 4 to 5.
        public virtual int GetMeasuredPulsingParametersPSyncIn(out uint frequency, out ushort dutyCycle)
        {
            frequency = 0; dutyCycle = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)TechCmds.TechDMACmds);
            cmdData.SubCommand = 65;
            cmdData.WriteUShort(0);
            int error = Comm.Execute(cmdData, true);
            if (error != 0) return error;
            frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
            return error;
        }
        // Selector 1 uses the same reply layout as selector 0: frequency in the first four bytes
        // and duty cycle in the next two. Both outputs are zero when the call fails.
        public virtual int GetMeasuredPulsingParametersRFOutput(out uint frequency, out ushort dutyCycle)
        {
            frequency = 0; dutyCycle = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)TechCmds.TechDMACmds);
            cmdData.SubCommand = 65;
            cmdData.WriteUShort(1);
            int error = Comm.Execute(cmdData, true);
            if (error != 0) return error;
            frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
            return error;
        }
        // Selector 2 has the same frequency and duty cycle layout as selectors 0 and 1.
        public virtual int GetMeasuredPulsingParametersPSyncInBurst(out uint frequency, out ushort dutyCycle)
        {
            frequency = 0; dutyCycle = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)TechCmds.TechDMACmds);
            cmdData.SubCommand = 65;
            cmdData.WriteUShort(2);
            int error = Comm.Execute(cmdData, true);
            if (error != 0) return error;
            frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
            return error;
        }
        // Selector 3 changes the reply layout to two 16-bit delays, with state 1 at bytes 0 to 1
        // and state 0 at bytes 2 to 3.
        public virtual int GetMeasuredPulsingParametersStateRFOutputDelays(out ushort state1Delay, out ushort state0Delay)
        {
            state1Delay = 0; state0Delay = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)TechCmds.TechDMACmds);
            cmdData.SubCommand = 65;
            cmdData.WriteUShort(3);
            int error = Comm.Execute(cmdData, true);
            if (error != 0) return error;
            state1Delay = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            state0Delay = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            return error;
        }
        #region zDualPulsing.StatisticsTimeWindow
        // SubCommand 68 with no payload returns the window as a 16-bit value from the first two
        // reply bytes.
        public virtual int GetStatisticsTimeWindow(ref ushort window)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)TechCmds.TechDMACmds);
            cmdData.SubCommand = 68;
            int error = Comm.Execute(cmdData, true);
            if (error != 0) return error;
            window = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return error;
        }
        #endregion
    }
}
