namespace VFP.Devices
{
    using System;
    using System.Threading;

    using AECommLibrary;
    using VFP.Forms.Main.Info;
    using VFP.Forms.Technical.ControlLoop;
    using VFP.Forms.Main.Readout;
    using VFP.Forms.Technical.CEX;
    using VFP.Forms.Main.Input;
    using VFP.Forms.Logging;
    using VFP.Forms.DataLogging;
    using VFP.Forms.Configuration.Limits;
    using VFP.Forms.Configuration.Pulsing;
    using VFP.Forms.Configuration.UserCard;
    using VFP.Forms.Configuration.SetpointRamping;
    using VFP.Forms.Configuration.Frequency;
    using VFP.Forms.Technical.Fan;
    using VFP.Forms.Configuration.Recipe;
    using VFP.Forms.Main;
    using VFP.Forms.Configuration.ArcManagement;
    using VFP.Forms.Configuration.PIN;
    using VFP.Forms.Technical.PIN;
    using VFP.Forms.Configuration.CEX;
    using VFP.Forms.Configuration.Watchdog;
    using VFP.Forms.Statistics;
    using VFP.Forms.FastDAQ;
    using VFP.Forms.Technical.SPIBusADCData;
    using VFP.Forms.Technical.Thermistor;
    using VFP.Forms.Technical.LEDPanel;
    using VFP.Forms.SweepLog;
    using VFP.Forms.Technical.MaskedFaults;
    using VFP.Forms.Technical.DCSection;
    using VFP.Forms.ConfigFileEditor;
    using VFP.Forms.EasyButton;
    using VFP.Forms.Configuration.General;
    using VFP.Forms.Technical.DCFaultLog;
    using VFP.Forms.Configuration.DualPulsing;
    using VFP.Forms.AutoRun;
    using VFP.Forms.ResetStatistics;
    using VFP.Forms.EEPROM;
    using VFP.Forms.Technical.Measurement;
    using VFP.Forms.Statistics;
    using VFP.Forms.Configuration.Network;
    using VFP.Forms.SmithChart;
    using VFP.Forms.Technical.DMA;
    using VFP.Forms.Technical.Pulsing;
    using VFP.Forms.Monitor;
    using VFP.Forms.Technical.PerformanceMonitor;
    using VFP.Forms.Configuration.RTC;
    using VFP.Forms.Configuration.PIN;
    using VFP.Forms.Configuration.SerialPort;

    using Forms.Main.Input;
    using Forms.Main.Readout;
    using Forms.Main.Info;
    using Forms.Configuration.PIN;
    using Forms.Configuration.General;
    using Forms.Configuration.Pulsing;
    using Forms.Configuration.Recipe;
    using Forms.Configuration.Frequency;
    using Forms.Configuration.Limits;
    using Forms.Configuration.UserCard;
    using Forms.Configuration.SetpointRamping;
    using Forms.Configuration.RTC;
    using Forms.Configuration.SerialPort;
    using Forms.Configuration.Network;
    using Forms.Configuration.Watchdog;
    using Forms.Configuration.ArcManagement;
    using Forms.Configuration.CEX;
    using Forms.Configuration.DualPulsing;
    using Forms.Technical.ControlLoop;
    using Forms.Technical.SPIBusADCData;
    using Forms.Technical.Measurement;
    using Forms.Technical.UserCard;
    using Forms.Technical.Fan;
    using Forms.Technical.CEX;
    using Forms.Technical.DCFaultLog;
    using Forms.Technical.MaskedFaults;
    using Forms.Technical.DCSection;
    using Forms.Technical.Pulsing;
    using Forms.Technical.PIN;
    using Forms.Technical.LEDPanel;
    using Forms.Technical.PerformanceMonitor;
    using Forms.Technical.Thermistor;
    using Forms.Technical.DMA;
    using Forms.Statistics;
    using Forms.Monitor;
    using Forms.EEPROM;
    using Forms.SweepLog;
    using Forms.ResetStatistics;
    using Forms.DataLogging;
    using Forms.AutoRun;
    using Forms.EasyButton;
    using Forms.ConfigFileEditor;
    using Forms.SmithChart;
    using Forms.FastDAQ;

    internal partial class Device_7434726_A00 : AEDevice,
        VFP.Forms.Main.Input.IPowerOnOff,
        VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
        VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        VFP.Forms.Main.Input.IRegulationMode,
        VFP.Forms.Main.Input.IControlMode,
        VFP.Forms.Main.Input.ISetpoint,
        VFP.Forms.Main.Input.ISetpointDualLevelPulsing,
        VFP.Forms.Main.Readout.IExternalReadbackBias,
        IUnitInfo,
        IGeneratorReadings,
        IFenneRo,
        IProcessStatus,
        IFaultsWarnings,
        VFP.Forms.Main.IBasicViewDualPulsing,
        VFP.Forms.Main.IBasicViewStandard,
        VFP.Forms.Configuration.SerialPort.ISerialPort,
        VFP.Forms.Configuration.Network.INetwork,
        VFP.Forms.Configuration.Watchdog.IWatchdog,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        VFP.Forms.Configuration.Limits.IPowerLimits,
        VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.Configuration.Recipe.IRecipe,
        VFP.Forms.Configuration.IEditRecipeDualPulsing,
        VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Configuration.PIN.IExtendedPINReadOnly,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Configuration.Pulsing.IPulsingMode,
        VFP.Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend,
        VFP.Forms.Configuration.Pulsing.IPulsingParameters,
        VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingOutput,
        VFP.Forms.Configuration.Pulsing.IPulsingRamp,
        VFP.Forms.Configuration.Pulsing.IPSyncInMultiplier,
        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState,
        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
        VFP.Forms.Configuration.Frequency.IFastIgnition,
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
        VFP.Forms.Configuration.Frequency.ISweepParametersGammaAvgMask,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidatedState0MaxOnTime,
        VFP.Forms.Configuration.General.ISetpointChangeMaskTime,
        VFP.Forms.Configuration.General.IUnlockedFaultLatchState,
        VFP.Forms.SmithChart.ISmithChart,
        VFP.Forms.Logging.ILogging,
        VFP.Forms.Monitor.IMonitor,
        VFP.Forms.Statistics.IStatisticsDisplay,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
        VFP.Forms.FastDAQ.IFastDAQ,
        VFP.Forms.Technical.PIN.IPINEdit,
        VFP.Forms.Technical.PIN.IExtendedPINEdit,
        VFP.Forms.Technical.ControlLoop.ILoopOperation,
        VFP.Forms.Technical.ControlLoop.IDACSlider,
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        VFP.Forms.Technical.SPIBusADCData.IMainBoostADC,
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
        VFP.Forms.Technical.Thermistor.IBoostIPEMThermistor,
        VFP.Forms.Technical.Thermistor.IHalfBridgeMasterSlave,
        VFP.Forms.Technical.Thermistor.IAuxControlThermistor,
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
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        VFP.Forms.Technical.DCFaultLog.IDCFaultLog,
        VFP.Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing,
        VFP.Forms.EEPROM.IEEPROMDigitalSignature,
        VFP.Forms.EEPROM.IEEPROM,
        VFP.Forms.SweepLog.ISweepLog,
        VFP.Forms.ResetStatistics.IResetStatistics,
        VFP.Forms.DataLogging.IDataLogging,
        VFP.Forms.DataLogging.IInternalLogging,
        VFP.Forms.DataLogging.ILoggingEvent,
        VFP.Forms.DataLogging.ICommunicationLogging,
        VFP.Forms.AutoRun.IAutoRunDualPulsing,
        VFP.Forms.AutoRun.IAutoRun,
        VFP.Forms.EasyButton.IEasyButtonConfigFile,
        VFP.Forms.EasyButton.IEasyButton,
        VFP.Forms.ConfigFileEditor.IConfigFile
    {
        // user written source start

        /// <summary>
        /// The cached Regulation Mode for State 0
        /// </summary>
        private byte state0RegulationMode;

        /// <summary>
        /// Gets the step down gain from FPGA
        /// </summary>
        /// <param name="gain">The step down gain taken from fpga</param>
        /// <returns>0 if successful, anything else if not</returns>
        public virtual int GetStepDownGain(ref ushort gain)
        {
            // Every getter in this file uses command 248 and picks the setting through SubCommand.
            // A non-zero Execute result is returned unchanged, and the ref argument is then left
            // as the caller passed it.
            AEBusCmdData retdata = new AEBusCmdData(248);

            retdata.SubCommand = 4;

            int ret = this.Comm.Execute(retdata, true);

            if (ret != 0)
            {
                return ret;
            }

            gain = BitConverter.ToUInt16(retdata.ReceivedData, 0);

            return ret;
        }
        
        /// <summary>
        /// Gets the Gamma Threshold High Value from FPGA
        /// </summary>
        /// <param name="threshold">The Gamma Threshold High Value from FPGA.</param>
        /// <returns>0 if successful, anything else if not</returns>
        public virtual int GetGammaThresholdHigh(ref ushort threshold)
        {
            AEBusCmdData retdata = new AEBusCmdData(248);

            retdata.SubCommand = 6;

            int ret = this.Comm.Execute(retdata, true);

            if (ret != 0)
            {
                return ret;
            }

            threshold = BitConverter.ToUInt16(retdata.ReceivedData, 0);

            return ret;
        }
        
        /// <summary>
        /// Gets the Gamma Threshold High Value from FPGA
        /// </summary>
        /// <param name="state">The state being investigated</param>
        /// <param name="threshold">The Gamma Threshold High Value from FPGA.</param>
        /// <returns>0 if successful, anything else if not</returns>
        public virtual int GetGammaThresholdHigh(int state, ref ushort threshold)
        {
            AEBusCmdData retdata = new AEBusCmdData(248);

            retdata.SubCommand = 6;

            // The selector sent is not the state number: state 0 sends 2, state 1 sends 1, and
            // every other state value sends 3. Keep this mapping in step with the other per-state
            // gamma and tuning step time getters.
            if (state == 0)
            {
                retdata.WriteUShort(2);
            }
            else if (state == 1)
            {
                retdata.WriteUShort(1);
            }
            else
            {
                retdata.WriteUShort(3);
            }

            int ret = this.Comm.Execute(retdata, true);

            if (ret != 0)
            {
                return ret;
            }

            threshold = BitConverter.ToUInt16(retdata.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Gets the Gamma Threshold Low Value from FPGA
        /// </summary>
        /// <param name="threshold">The Gamma Threshold Low Value from FPGA.</param>
        /// <returns>0 if successful, anything else if not</returns>
        public virtual int GetGammaThresholdLow(ref ushort threshold)
        {
            AEBusCmdData retdata = new AEBusCmdData(248);

            retdata.SubCommand = 7;

            int ret = this.Comm.Execute(retdata, true);

            if (ret != 0)
            {
                return ret;
            }

            threshold = BitConverter.ToUInt16(retdata.ReceivedData, 0);

            return ret;
        }
        
        
        /// <summary>
        /// Gets the Gamma Threshold Low Value from FPGA
        /// </summary>
        /// <param name="state">The state being investigated</param>
        /// <param name="threshold">The Gamma Threshold Low Value from FPGA.</param>
        /// <returns>0 if successful, anything else if not</returns>
        public virtual int GetGammaThresholdLow(int state, ref ushort threshold)
        {
            AEBusCmdData retdata = new AEBusCmdData(248);

            retdata.SubCommand = 7;

            // Same state-to-selector mapping as the high threshold getter: state 0 sends 2, state
            // 1 sends 1, anything else sends 3.
            if (state == 0)
            {
                retdata.WriteUShort(2);
            }
            else if (state == 1)
            {
                retdata.WriteUShort(1);
            }
            else
            {
                retdata.WriteUShort(3);
            }

            int ret = this.Comm.Execute(retdata, true);

            if (ret != 0)
            {
                return ret;
            }

            threshold = BitConverter.ToUInt16(retdata.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Gets the Maximum Number of Attempts at Frequency Tuning from FPGA
        /// </summary>
        /// <param name="count">The maximum number of attempts to tune the frequency from FPGA</param>
        /// <returns>0 if successful, anything else if not</returns>
        public virtual int GetMaxTuningCount(ref ushort count)
        {
            AEBusCmdData retdata = new AEBusCmdData(248);

            retdata.SubCommand = 8;

            int ret = this.Comm.Execute(retdata, true);

            if (ret != 0)
            {
                return ret;
            }

            count = BitConverter.ToUInt16(retdata.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Retrieves the Max Tuning Count Config from the Device and places it into the count variable
        /// </summary>
        /// <param name="count">The Max Tuning Count Config retrieved from the Device</param>
        /// <returns>0 for a successful transaction or a non-zero error code</returns>
        public virtual int GetMaxTuningCountPulsing(ref ushort count)
        {
            AEBusCmdData retData = new AEBusCmdData(248);
            retData.SubCommand = 8;
            // A selector of 1 asks for the pulsing variant of sub command 8; the non-pulsing
            // getter sends no payload at all.
            retData.WriteShort(1);

            int ret = this.Comm.Execute(retData, true);

            if (ret != 0)
            {
                return ret;
            }

            count = BitConverter.ToUInt16(retData.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Retrieves the ignition mode from the DSP
        /// </summary>
        /// <param name="mode">The current ignition mode</param>
        /// <returns>0 if successful, anything else if not.</returns>
        public virtual int GetIgnitionMode(ref ushort mode)
        {
            AEBusCmdData retdata = new AEBusCmdData(248);

            /// fill in the sub command
            retdata.SubCommand = 15;

            int ret = this.Comm.Execute(retdata, true);

            if (ret != 0)
            {
                return ret;
            }

            mode = BitConverter.ToUInt16(retdata.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Gets the Lock Mode from FPGA
        /// </summary>
        /// <param name="LockMode">The Lock Mode from FPGA</param>
        /// <returns>0 for a successful transaction or a non-zero error code</returns>
        public virtual int GetCexLockMode(ref ushort LockMode)
        {
            AEBusCmdData retdata = new AEBusCmdData(248);

            retdata.SubCommand = 16;

            int ret = this.Comm.Execute(retdata, true);

            if (ret != 0)
            {
                return ret;
            }

            LockMode = BitConverter.ToUInt16(retdata.ReceivedData, 0);

            return ret;
        }

        // The caller receives a uint, but only two bytes are decoded, so the returned step size
        // never exceeds 65535.
        public virtual int GetScanStepSize(ref uint stepSize)
        {
            AEBusCmdData retdata = new AEBusCmdData(248);

            retdata.SubCommand = 17;

            int ret = this.Comm.Execute(retdata, true);

            if (ret != 0)
            {
                return ret;
            }

            // ToUInt16 widens into the uint; bytes 2 and up of the reply are ignored even if the
            // device sends them.
            stepSize = BitConverter.ToUInt16(retdata.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Gets the CEX Output Mode from the generator
        /// </summary>
        /// <param name="OutputMode">The CEX Output mode from the generator</param>
        /// <returns>0 for a successful transaction or a non-zero error code</returns>
        public virtual int GetCexOutputMode(ref ushort OutputMode)
        {
            AEBusCmdData retdata = new AEBusCmdData(248);

            retdata.SubCommand = 20;

            int ret = this.Comm.Execute(retdata, true);

            if (ret != 0)
            {
                return ret;
            }

            OutputMode = BitConverter.ToUInt16(retdata.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Gets the Tuning Step Time from the DSP
        /// </summary>
        /// <param name="time">The Tuning Step Time</param>
        /// <returns>0 for a successful transaction or a non-zero error code</returns>
        public virtual int GetTuningStepTime(ref ushort time)
        {
            AEBusCmdData retdata = new AEBusCmdData(248);

            /// fill in the sub command
            retdata.SubCommand = 22;

            int ret = this.Comm.Execute(retdata, true);

            if (ret != 0)
            {
                return ret;
            }

            time = BitConverter.ToUInt16(retdata.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Gets the Tuning Step Time from the DSP
        /// </summary>
        /// <param name="state">The state to investigate</param>
        /// <param name="time">The Tuning Step Time</param>
        /// <returns>0 for a successful transaction or a non-zero error code</returns>
        public virtual int GetTuningStepTime(int state, ref ushort time)
        {
            AEBusCmdData retdata = new AEBusCmdData(248);

            /// fill in the sub command
            retdata.SubCommand = 22;

            // State 0 sends 2, state 1 sends 1, any other state sends 3, matching the gamma
            // threshold getters for the same command.
            if (state == 0)
            {
                retdata.WriteUShort(2);
            }
            else if (state == 1)
            {
                retdata.WriteUShort(1);
            }
            else
            {
                retdata.WriteUShort(3);
            }

            int ret = this.Comm.Execute(retdata, true);

            if (ret != 0)
            {
                return ret;
            }

            time = BitConverter.ToUInt16(retdata.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Gets the Tuning Gain Delay
        /// </summary>
        /// <param name="delay">The Tuning Gain Delay</param>
        /// <returns>0 for a successful transaction or a non-zero error code</returns>
        public virtual int GetTuningGainDelay(ref ushort delay)
        {
            AEBusCmdData retdata = new AEBusCmdData(248);

            retdata.SubCommand = 23;

            int ret = this.Comm.Execute(retdata, true);

            if (ret != 0)
            {
                return ret;
            }

            delay = BitConverter.ToUInt16(retdata.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Gets the CEX Output Phase Offset from the generator
        /// </summary>
        /// <param name="OutputPhaseOffset">The CEX Output Phase Offset from the generator</param>
        /// <returns>0 for a successful transaction or a non-zero error code</returns>
        public virtual int GetCEXOutputPhaseOffset(ref ushort OutputPhaseOffset)
        {
            AEBusCmdData retdata = new AEBusCmdData(248);

            retdata.SubCommand = 44;

            int ret = this.Comm.Execute(retdata, true);

            if (ret != 0)
            {
                return ret;
            }

            OutputPhaseOffset = BitConverter.ToUInt16(retdata.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Gets the User Power Correction Coefficient from the Generator
        /// </summary>
        /// <param name="coeff">The User Power Correction Coefficient from the Generator</param>
        /// <returns>0 if successful, anything else if not</returns>
        public virtual int GetUserPowerCorrectionCoefficient(ref short coeff)
        {
            AEBusCmdData getData = new AEBusCmdData(248);
            getData.SubCommand = 45;

            int ret = this.Comm.Execute(getData, true);

            if (ret != 0)
            {
                return ret;
            }

            coeff = BitConverter.ToInt16(getData.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Gets the User Limit Memory Mode from the generator
        /// </summary>
        /// <param name="mode">The User Limit Memory Mode from the generator</param>
        /// <returns>0 for a successful transaction or a non-zero error code</returns>
        public virtual int GetUserLimitMemoryMode(ref ushort mode)
        {
            AEBusCmdData retdata = new AEBusCmdData(248);

            retdata.SubCommand = 49;

            int ret = this.Comm.Execute(retdata, true);

            if (ret != 0)
            {
                return ret;
            }

            mode = BitConverter.ToUInt16(retdata.ReceivedData, 0);

            return ret;
        }

        public virtual int GetFixedFrequencyMemoryMode(ref ushort mode)
        {
            AEBusCmdData retdata = new AEBusCmdData(248);
            retdata.SubCommand = 51;

            int ret = this.Comm.Execute(retdata, true);

            if (ret != 0)
            {
                return ret;
            }

            mode = BitConverter.ToUInt16(retdata.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Retrieves the tuning mode variable to fixed from the DSP
        /// </summary>
        /// <param name="mode">The current tuning mode for variable to fixed</param>
        /// <returns>0 if successful</returns>
        public virtual int GetVariableToFixedTuningMode(ref ushort mode)
        {
            AEBusCmdData retdata = new AEBusCmdData(248);

            /// fill in the sub command
            retdata.SubCommand = 52;

            int ret = this.Comm.Execute(retdata, true);

            if (ret != 0)
            {
                return ret;
            }

            mode = BitConverter.ToUInt16(retdata.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Retrieves the tuning mode fixed to variable from the DSP
        /// </summary>
        /// <param name="mode">The current tuning mode for fixed to variable</param>
        /// <returns>0 for success</returns>
        public virtual int GetFixedToVariableTuningMode(ref ushort mode)
        {
            AEBusCmdData retdata = new AEBusCmdData(248);

            /// fill in the sub command
            retdata.SubCommand = 52;
            // Sub command 52 with no payload returns the variable-to-fixed mode, while a selector
            // of 1 returns the fixed-to-variable mode.
            retdata.WriteUShort(1);

            int ret = this.Comm.Execute(retdata, true);

            if (ret != 0)
            {
                return ret;
            }

            mode = BitConverter.ToUInt16(retdata.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Retrieves all the user readback filter configuration settings from the DSP
        /// </summary>
        /// <param name="UserReadbackDAC">The current user readback DAC setting</param>
        /// <param name="UserFilterTimeConstant">The current user filter time constant</param>
        /// <returns>0 if successful</returns>
        public virtual int GetUserReadbackFilterConfig(out byte UserReadbackDAC, out uint UserFilterTimeConstant)
        {
            // Out parameters are zeroed first so callers see 0 rather than stale values when
            // Execute fails and the method returns early.
            UserReadbackDAC = 0;
            UserFilterTimeConstant = 0;

            AEBusCmdData retdata = new AEBusCmdData(248);

            /// fill in the sub command
            retdata.SubCommand = 53;

            int ret = this.Comm.Execute(retdata, true);

            if (ret != 0)
            {
                return ret;
            }

            // Reply layout: byte 0 is the DAC setting and bytes 1 to 4 the time constant, which is
            // unaligned; the reply needs at least 5 bytes or ToUInt32 throws.
            UserReadbackDAC = retdata.ReceivedData[0];

            UserFilterTimeConstant = BitConverter.ToUInt32(retdata.ReceivedData, 1);


            return ret;
        }

        /// <summary>
        /// Retrieves a consolidated message containing all dual pulsing parameters in one message.
        /// </summary>
        /// <param name="pulsingEnabled">Indicates if dual pulsing is enabled or not</param>
        /// <param name="pulsingDutyCycle">The Dual Pulsing Duty Cycle</param>
        /// <param name="pulsingFrequency">The Dual Pulsing Frequency</param>
        /// <param name="state1SyncDelay">The Dual Pulsing On State Sync Delay</param>
        /// <param name="state1Setpoint">The Dual Pulsing On State Setpoint</param>
        /// <param name="state1RegulationMode">The regultion mode for the Dual Pulsing On State</param>
        /// <param name="state1AutoFreqTuning">The auto frequency tuning flag for the Dual Pulsing On State</param>
        /// <param name="state1FixedFreq">The fixed frequency for the Dual Pulsing On State</param>
        /// <param name="state1TuningStartFreq">The tuning start freq for the Dual Pulsing On State</param>
        /// <param name="state0SyncDelay">The Dual Pulsing OFf State Sync Delay</param>
        /// <param name="state0Setpoint">The Dual Pulsing Off State Setpoint</param>
        /// <param name="state0RegulationMode">The regulation mode for the Dual Pulsing Off State</param>
        /// <param name="state0AutoFreqTuning">The auto frequency tuning flag for the Dual Pulsing Off State</param>
        /// <param name="state0FixedFreq">The fixed freqeuncy for the Dual Pulsing Off State</param>
        /// <param name="state0TuningStartFreq">The tuning start frequency for the Dual Pulsing Off State</param>
        /// <param name="state0MaxOnTime">The maximum on time for the Dual Pulsing Off State</param>
        /// <returns>0 for success or a non-zero error code</returns>
        public virtual int GetDualPulsingControls(ref ushort pulsingEnabled, ref ushort pulsingDutyCycle, ref uint pulsingFrequency, ref uint state1SyncDelay, ref uint state1Setpoint, ref ushort state1RegulationMode, ref ushort state1AutoFreqTuning, ref uint state1FixedFreq, ref uint state1TuningStartFreq, ref uint state0SyncDelay, ref uint state0Setpoint, ref ushort state0RegulationMode, ref ushort state0AutoFreqTuning, ref uint state0FixedFreq, ref uint state0TuningStartFreq, ref uint state0MaxOnTime)
        {
            AEBusCmdData getData = new AEBusCmdData(248);
            getData.SubCommand = 54;
            // Selector 2 requests the consolidated dual pulsing block that the offsets below
            // decode.
            getData.WriteUShort(2);

            int ret = this.Comm.Execute(getData, true);

            if (ret != 0)
            {
                return ret;
            }

            // The reply must be at least 60 bytes, because the last field is read at offset 56. A
            // shorter reply throws ArgumentException after the transaction has already succeeded.
            pulsingEnabled = BitConverter.ToUInt16(getData.ReceivedData, 0);
            pulsingDutyCycle = BitConverter.ToUInt16(getData.ReceivedData, 2);
            pulsingFrequency = BitConverter.ToUInt32(getData.ReceivedData, 4);
            state1SyncDelay = BitConverter.ToUInt32(getData.ReceivedData, 8);
            state1Setpoint = BitConverter.ToUInt32(getData.ReceivedData, 12);
            state1RegulationMode = BitConverter.ToUInt16(getData.ReceivedData, 16);
            // Bytes 18 to 21 sit between the state 1 regulation mode and the auto tuning flag and
            // are skipped here; state 0 leaves the same gap at bytes 42 to 45.
            state1AutoFreqTuning = BitConverter.ToUInt16(getData.ReceivedData, 22);
            state1FixedFreq = BitConverter.ToUInt32(getData.ReceivedData, 24);
            state1TuningStartFreq = BitConverter.ToUInt32(getData.ReceivedData, 28);
            // State 0 fields mirror the state 1 block shifted by 24 bytes, for example setpoint at
            // 12 then 36 and fixed frequency at 24 then 48. State 0 max on time at 56 has no state
            // 1 counterpart.
            state0SyncDelay = BitConverter.ToUInt32(getData.ReceivedData, 32);
            state0Setpoint = BitConverter.ToUInt32(getData.ReceivedData, 36);
            state0RegulationMode = BitConverter.ToUInt16(getData.ReceivedData, 40);
            state0AutoFreqTuning = BitConverter.ToUInt16(getData.ReceivedData, 46);
            state0FixedFreq = BitConverter.ToUInt32(getData.ReceivedData, 48);
            state0TuningStartFreq = BitConverter.ToUInt32(getData.ReceivedData, 52);
            state0MaxOnTime = BitConverter.ToUInt32(getData.ReceivedData, 56);

            return ret;
        }

        /// <summary>
        /// Retrieves the memory type for FastDAQ from the DSP
        /// </summary>
        /// <param name="type">The memory type for FastDAQ</param>
        /// <returns>Zero or nonzero depending on command success.</returns>
        public virtual int GetFastDAQMemoryType(ref ushort type)
        {
            AEBusCmdData retdata = new AEBusCmdData(248);

            /// fill in the sub command
            retdata.SubCommand = 55;
            // Sub command 55 is multiplexed by selector: 1 is memory type, 2 is trigger source, 3
            // is trigger position, and 4 is sample rate, which alone returns four bytes.
            retdata.WriteUShort(1);

            int ret = this.Comm.Execute(retdata, true);

            if (ret != 0)
            {
                return ret;
            }

            type = BitConverter.ToUInt16(retdata.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Retrieves the trigger source for FastDAQ from the DSP
        /// </summary>
        /// <param name="source">The trigger source for FastDAQ</param>
        /// <returns>Zero or nonzero depending on command success.</returns>
        public virtual int GetFastDAQTriggerSource(ref ushort source)
        {
            AEBusCmdData retdata = new AEBusCmdData(248);

            /// fill in the sub command
            retdata.SubCommand = 55;
            retdata.WriteUShort(2);

            int ret = this.Comm.Execute(retdata, true);

            if (ret != 0)
            {
                return ret;
            }

            source = BitConverter.ToUInt16(retdata.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Retrieves the trigger position for FastDAQ from the DSP
        /// </summary>
        /// <param name="position">The trigger position for FastDAQ</param>
        /// <returns>Zero or nonzero depending on command success.</returns>
        public virtual int GetFastDAQTriggerPosition(ref ushort position)
        {
            AEBusCmdData retdata = new AEBusCmdData(248);

            /// fill in the sub command
            retdata.SubCommand = 55;
            retdata.WriteUShort(3);

            int ret = this.Comm.Execute(retdata, true);

            if (ret != 0)
            {
                return ret;
            }

            position = BitConverter.ToUInt16(retdata.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Retrieves the sample rate for FastDAQ from the DSP
        /// </summary>
        /// <param name="rate">The sample rate for FastDAQ</param>
        /// <returns>Zero or nonzero depending on command success.</returns>
        public virtual int GetFastDAQSampleRate(ref uint rate)
        {
            AEBusCmdData retdata = new AEBusCmdData(248);

            /// fill in the sub command
            retdata.SubCommand = 55;
            retdata.WriteUShort(4);

            int ret = this.Comm.Execute(retdata, true);

            if (ret != 0)
            {
                return ret;
            }

            rate = BitConverter.ToUInt32(retdata.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Retrieves the current FastDAQ status from the DSP
        /// </summary>
        /// <param name="acquireData">Acquire Data flag</param>
        /// <param name="armed">Armed flag</param>
        /// <param name="triggered">Triggered flag</param>
        /// <param name="dataAvailable">Data Available flag</param>
        /// <param name="dataOverflow">Data Overflow flag</param>
        /// <returns>Zero or nonzero depending on command success.</returns>
        public virtual int GetFastDAQStatus(ref bool acquireData, ref bool armed, ref bool triggered, ref bool dataAvailable, ref bool dataOverflow)
        {
            AEBusCmdData retdata = new AEBusCmdData(248);
            
            /// fill in the sub command
            retdata.SubCommand = 56;

            int ret = this.Comm.Execute(retdata, true);

            if (ret != 0)
            {
                return ret;
            }

            // Only the low five bits of the first byte are decoded, one flag per bit: 1 acquire, 2
            // armed, 4 triggered, 8 data available, 16 overflow. Higher bits are ignored.
            byte flags = retdata.ReceivedData[0];

            acquireData = ((flags & 1) == 1);
            armed = ((flags & 2) == 2);
            triggered = ((flags & 4) == 4);
            dataAvailable = ((flags & 8) == 8);
            dataOverflow = ((flags & 16) == 16);

            return ret;
        }

        /// <summary>
        /// Retrieves a page of FastDAQ data from the DSP
        /// </summary>
        /// <param name="channel">The selected FastDATQ Channel</param>
        /// <param name="pageNum">The selected page number</param>
        /// <param name="data">The array containing the page of data</param>
        /// <param name="lastPageNum">The page number of the last page containing data</param>
        /// <returns>Zero or nonzero depending on command success.</returns>
        public virtual int GetFastDAQData(ushort channel, ushort pageNum, ref byte[] data, ref ushort lastPageNum)
        {
            AEBusCmdData retdata = new AEBusCmdData(248);

            /// fill in the sub command
            retdata.SubCommand = 57;
            retdata.WriteUShort(channel);
            retdata.WriteUShort(pageNum);

            // The second argument is false here, unlike every other getter in this file; the page
            // transfer is the only call made with it.
            int ret = this.Comm.Execute(retdata, false);

            if (ret != 0)
            {
                return ret;
            }

            // Reply header: bytes 0 and 1 are not read, 2 and 3 are the last page number, 4 and 5
            // the payload length, 6 and 7 are skipped, and data starts at byte 8. For example, a
            // length of 100 copies bytes 8 to 107.
            lastPageNum = BitConverter.ToUInt16(retdata.ReceivedData, 2);

            ushort length = BitConverter.ToUInt16(retdata.ReceivedData, 4);
            // A fresh array is always allocated, so any buffer the caller passed in is replaced. A
            // length larger than the received bytes after offset 8 makes Array.Copy throw.
            data = new byte[length];

            Array.Copy(retdata.ReceivedData, 8, data, 0, length);

            return ret;
        }

        /// <summary>
        /// Retrieves the power edge ramp times from the DSP
        /// </summary>
        /// <param name="state1Time">The rise time for State 1</param>
        /// <param name="state0Time">The rise time for State 0</param>
        /// <returns>Zero or nonzero depending on command success.</returns>
        public virtual int GetPowerEdgeRampTime(out ushort state1Time, out ushort state0Time)
        {
            state1Time = 0;
            state0Time = 0;

            AEBusCmdData retdata = new AEBusCmdData(248);

            /// fill in the sub command
            retdata.SubCommand = 58;
            // Selector is written as a single byte here, not a ushort as in most other getters;
            // the frequency edge ramp getter does the same.
            retdata.WriteByte(1);

            int ret = this.Comm.Execute(retdata, true);

            if (ret != 0)
            {
                return ret;
            }

            state1Time = BitConverter.ToUInt16(retdata.ReceivedData, 0);
            state0Time = BitConverter.ToUInt16(retdata.ReceivedData, 2);

            return ret;
        }

        /// <summary>
        /// Retrieves the power edge ramp times from the DSP
        /// </summary>
        /// <param name="state1Time">The rise time for State 1</param>
        /// <param name="state0Time">The rise time for State 0</param>
        /// <param name="offStateTime">The ramp time for off state</param>
        /// <returns>Zero or nonzero depending on command success.</returns>
        public virtual int GetPowerEdgeRampTime(out ushort state1Time, out ushort state0Time, out ushort offStateTime)
        {
            // This overload reads the same request as the two-value overload and additionally
            // decodes the off state time at offset 4, so the reply must hold at least 6 bytes.
            state1Time = 0;
            state0Time = 0;
            offStateTime = 0;

            AEBusCmdData retdata = new AEBusCmdData(248);

            /// fill in the sub command
            retdata.SubCommand = 58;
            retdata.WriteByte(1);

            int ret = this.Comm.Execute(retdata, true);

            if (ret != 0)
            {
                return ret;
            }

            state1Time = BitConverter.ToUInt16(retdata.ReceivedData, 0);
            state0Time = BitConverter.ToUInt16(retdata.ReceivedData, 2);
            offStateTime = BitConverter.ToUInt16(retdata.ReceivedData, 4);

            return ret;
        }

        /// <summary>
        /// Retrieves a consolidation statistics message containing all statistics
        /// Note: length of the data returned must match the statistics structure defined in the SCPH
        /// </summary>
        /// <param name="data">The statistical data</param>
        /// <returns>0 for success or a non zero error code</returns>
        public virtual int GetStatisticsData(ref byte[] data)
        {
            AEBusCmdData retdata = new AEBusCmdData(248);

            /// fill in the sub command
            retdata.SubCommand = 60;

            int ret = this.Comm.Execute(retdata, true);

            if (ret != 0)
            {
                return ret;
            }

            // The caller's buffer grows only when it is too short and is never shrunk. An
            // oversized buffer keeps its extra tail bytes, and Array.Copy copies only the reply.
            // The caller must pass a non-null array.
            if (data.Length < retdata.ReceivedDataLength)
            {
                data = new byte[retdata.ReceivedDataLength];
            }

            Array.Copy(retdata.ReceivedData, data, retdata.ReceivedDataLength);

            return ret;
        }

        /// <summary>
        /// Retrieves the fast ignition sweep time from the DSP
        /// </summary>
        /// <param name="CurrentSweepTime">The new fast ignition sweep time we have retrieved from the device.</param>
        /// <returns>Zero or nonzero depending on command success.</returns>
        public virtual int GetFastIgnitionSweepTime(ref ushort CurrentSweepTime)
        {
            AEBusCmdData retdata = new AEBusCmdData(248);

            /// fill in the sub command
            retdata.SubCommand = 62;

            int ret = this.Comm.Execute(retdata, true);

            if (ret != 0)
            {
                return ret;
            }

            CurrentSweepTime = BitConverter.ToUInt16(retdata.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Retrieves the fast ignition sweep time from the DSP
        /// </summary>
        /// <param name="state">The state to retrieve the Fast Ignition Sweep Time for</param>
        /// <param name="CurrentSweepTime">The new fast ignition sweep time we have retrieved from the device.</param>
        /// <returns>Zero or nonzero depending on command success.</returns>
        public virtual int GetFastIgnitionSweepTime(int state, ref ushort CurrentSweepTime)
        {
            AEBusCmdData retdata = new AEBusCmdData(248);

            /// fill in the sub command
            retdata.SubCommand = 62;

            // Unlike the gamma and step time getters, this selector is the state itself: 0 for
            // state 0, and 1 for every other state, including values above 1.
            if (state == 0)
            {
                retdata.WriteUShort(0);
            }
            else
            {
                retdata.WriteUShort(1);
            }

            int ret = this.Comm.Execute(retdata, true);

            if (ret != 0)
            {
                return ret;
            }

            CurrentSweepTime = BitConverter.ToUInt16(retdata.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Retrieves the fast ignition ramp-up time from the DSP
        /// </summary>
        /// <param name="CurrentRampTime">The new fast ignition ramp-up time we have retrieved from the device.</param>
        /// <returns>Zero or nonzero depending on command success.</returns>
        public virtual int GetFastIgnitionRampTime(ref ushort CurrentRampTime)
        {
            AEBusCmdData retdata = new AEBusCmdData(248);

            /// fill in the sub command
            retdata.SubCommand = 63;

            int ret = this.Comm.Execute(retdata, true);

            if (ret != 0)
            {
                return ret;
            }

            CurrentRampTime = BitConverter.ToUInt16(retdata.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Retrieves the fast ignition ramp-up time from the DSP
        /// </summary>
        /// <param name="state">The state to retrieve the Fast Ignition Ramp Time for</param>
        /// <param name="CurrentSweepTime">The new fast ignition ramp-up time we have retrieved from the device.</param>
        /// <returns>Zero or nonzero depending on command success.</returns>
        public virtual int GetFastIgnitionRampTime(int state, ref ushort CurrentSweepTime)
        {
            AEBusCmdData retdata = new AEBusCmdData(248);

            /// fill in the sub command
            retdata.SubCommand = 63;

            // Selector is 0 for state 0 and 1 for any other state, the same rule as the fast
            // ignition sweep time getter.
            if (state == 0)
            {
                retdata.WriteUShort(0);
            }
            else
            {
                retdata.WriteUShort(1);
            }

            int ret = this.Comm.Execute(retdata, true);

            if (ret != 0)
            {
                return ret;
            }

            CurrentSweepTime = BitConverter.ToUInt16(retdata.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Retrieves the frequency edge ramp times from the DSP
        /// </summary>
        /// <param name="state1Time">The rise time for State 1</param>
        /// <param name="state0Time">The rise time for State 0</param>
        /// <returns>Zero or nonzero depending on command success.</returns>
        public virtual int GetFrequencyEdgeRampTime(out ushort state1Time, out ushort state0Time)
        {
            state1Time = 0;
            state0Time = 0;
            AEBusCmdData retdata = new AEBusCmdData(248);

            // fill in the sub command
            retdata.SubCommand = 64;
            retdata.WriteByte(1);

            int ret = this.Comm.Execute(retdata, true);

            if (ret != 0)
            {
                return ret;
            }

            state1Time = BitConverter.ToUInt16(retdata.ReceivedData, 0);
            state0Time = BitConverter.ToUInt16(retdata.ReceivedData, 2);

            return ret;
        }

        /// <summary>
        /// Retrieves the measured pulsing parameters from the DSP for the PSyncIn parameter
        /// </summary>
        /// <param name="frequency">The PSync In frequency</param>
        /// <param name="dutyCycle">The PSync In duty cycle</param>
        /// <returns>Zero or nonzero depending on command success.</returns>
        public virtual int GetMeasuredPulsingParametersPSyncIn(out uint frequency, out ushort dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;
            AEBusCmdData retData = new AEBusCmdData(248);

            // fill in the sub command
            retData.SubCommand = 65;
            // Sub command 65 selector 0 measures PSync In and selector 1 the RF output; both
            // replies put frequency in bytes 0 to 3 and duty cycle in bytes 4 and 5.
            retData.WriteUShort(0);

            int ret = this.Comm.Execute(retData, true);

            if (ret != 0)
            {
                return ret;
            }

            frequency = BitConverter.ToUInt32(retData.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(retData.ReceivedData, 4);

            return ret;
        }

        /// <summary>
        /// Retrieves the measured pulsing parameters from the DSP for the RF Output parameter
        /// </summary>
        /// <param name="frequency">The RF Output frequency</param>
        /// <param name="dutyCycle">The RF Output duty cycle</param>
        /// <returns>Zero or nonzero depending on command success.</returns>
        public virtual int GetMeasuredPulsingParametersRFOutput(out uint frequency, out ushort dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;
            AEBusCmdData retData = new AEBusCmdData(248);

            // fill in the sub command
            retData.SubCommand = 65;
            retData.WriteUShort(1);

            int ret = this.Comm.Execute(retData, true);

            if (ret != 0)
            {
                return ret;
            }

            frequency = BitConverter.ToUInt32(retData.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(retData.ReceivedData, 4);

            return ret;
        }

        /// <summary>
        /// Gets the statistics data time window from the DSP
        /// </summary>
        /// <param name="window">The time window</param>
        /// <returns>0 if successful, else an error code</returns>
        public virtual int GetStatisticsTimeWindow(ref ushort window)
        {
            AEBusCmdData retdata = new AEBusCmdData(248);

            // fill in the sub command
            retdata.SubCommand = 68;

            int ret = this.Comm.Execute(retdata, true);

            if (ret != 0)
            {
                return ret;
            }

            window = BitConverter.ToUInt16(retdata.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Gets the pulse frequency warning threshold from the DSP
        /// </summary>
        /// <param name="threshold">The pulse frequency error threshold</param>
        /// <returns>0 if successful, else an error code</returns>
        public virtual int GetPulseFrequencyWarningThreshold(out ushort threshold)
        {
            // Zeroed before the transaction so a failed call leaves a defined value in the out
            // parameter.
            threshold = 0;
            AEBusCmdData retdata = new AEBusCmdData(248);

            // fill in the sub command
            retdata.SubCommand = 69;
            // Sub command 69 selector 1 returns the frequency warning threshold and selector 2 the
            // duty cycle warning threshold.
            retdata.WriteUShort(1);

            int ret = this.Comm.Execute(retdata, true);

            if (ret != 0)
            {
                return ret;
            }

            threshold = BitConverter.ToUInt16(retdata.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Gets the pulse duty cycle warning threshold from the DSP
        /// </summary>
        /// <param name="threshold">The pulse duty cycle error threshold</param>
        /// <returns>0 if successful, else an error code</returns>
        public virtual int GetPulseDutyCycleWarningThreshold(out ushort threshold)
        {
            threshold = 0;
            AEBusCmdData retdata = new AEBusCmdData(248);

            // fill in the sub command
            retdata.SubCommand = 69;
            retdata.WriteUShort(2);

            int ret = this.Comm.Execute(retdata, true);

            if (ret != 0)
            {
                return ret;
            }

            threshold = BitConverter.ToUInt16(retdata.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Gets the pulsing measurement errors and warnings from the DSP.
        /// </summary>
        /// <param name="freqError">The pulse frequency error status</param>
        /// <param name="dutyError">The pulse duty cycle error status</param>
        /// <param name="freqWarning">The pulse frequency warning status</param>
        /// <param name="dutyWarning">The duty cycle warning status</param>
        /// <param name="freqFault">The pulse frequency fault status</param>
        /// <param name="dutyFault">The duty cycle fault status</param>
        /// <param name="hiPowerFault">The high power fault status</param>
        /// <returns>0 if successful, else an error code</returns>
        public virtual int GetPulsingMeasurementErrorsAndWarnings(out ushort freqError, out ushort dutyError, out byte freqWarning, out byte dutyWarning, out byte freqFault, out byte dutyFault, out byte hiPowerFault)
        {
            freqError = 0;
            dutyError = 0;
            freqWarning = 0;
            dutyWarning = 0;
            freqFault = 0;
            dutyFault = 0;
            hiPowerFault = 0;

            AEBusCmdData retdata = new AEBusCmdData(248);

            // fill in the sub command
            retdata.SubCommand = 70;
            retdata.WriteUShort(1);

            int ret = this.Comm.Execute(retdata, true);

            if (ret != 0)
            {
                return ret;
            }

            // The reply needs at least 9 bytes: two 16-bit error values at 0 and 2, then five
            // single-byte status flags at 4 through 8.
            freqError = BitConverter.ToUInt16(retdata.ReceivedData, 0);
            dutyError = BitConverter.ToUInt16(retdata.ReceivedData, 2);
            freqWarning = retdata.ReceivedData[4];
            dutyWarning = retdata.ReceivedData[5];
            freqFault = retdata.ReceivedData[6];
            dutyFault = retdata.ReceivedData[7];
            hiPowerFault = retdata.ReceivedData[8];

            return ret;
        }

        /// <summary>
        /// Gets the statistics pulsing frequency and duty cycle sample counts from the dsp
        /// </summary>
        /// <param name="count">The sample count</param>
        /// <returns>0 if successful, else an error code</returns>
        public virtual int GetStatisticsPulseFreqDutySampleCount(ref ushort count)
        {
            AEBusCmdData retdata = new AEBusCmdData(248);

            // fill in the sub command
            retdata.SubCommand = 71;

            int ret = this.Comm.Execute(retdata, true);

            if (ret != 0)
            {
                return ret;
            }

            count = BitConverter.ToUInt16(retdata.ReceivedData, 0);

            return ret;
        }

        // user written source end
    }
}
