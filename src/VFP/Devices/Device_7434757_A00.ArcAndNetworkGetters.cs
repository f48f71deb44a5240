using System;
using System.Text;
using AECommLibrary;
using VFP.Forms.TuningLog;
using System.Collections.Generic;
using System.Linq;

namespace VFP.Devices
{
    internal partial class Device_7434757_A00 : AEDevice,
        VFP.Forms.Main.Input.IPowerOnOff,
        VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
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
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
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
        VFP.Forms.Technical.DMA.IRegisterEditor,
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
        #region GetArcEventsPerRun

        /// <summary>
        /// This function will get the number of arc events per run
        /// </summary>
        /// <param name="events">Returned number of arc events per run</param>
        /// <returns>Returns a 1 byte AEBusStatusCodes value indicating status of communication</returns>
        public virtual int GetArcEventsPerRun(out uint events)
        {
            // The output is zeroed first so that a failed read returns 0. A successful read takes
            // the first four reply bytes as an unsigned 32-bit count.
            events = 0;

            // Build the command
            var cmd = new AEBusCmdData((byte)AEDeviceCommandCodes.ARC_MANAGEMENT);
            // Every arc-management read uses the same command. Only this one sub-command byte
            // selects which setting comes back.
            cmd.WriteByte((byte)ArcManagementSubCommands.EVENTS_PER_RUN);

            int status = Comm.Execute(cmd, true);

            // Abort if communication error
            if (status != 0)
                return status;

            // Get the data
            events = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return status;
        }

        #endregion GetArcEventsPerRun

        #region GetArcEventsPerSecond

        /// <summary>
        /// This function will get the allowed number of arc events per second
        /// </summary>
        /// <param name="events">Returned number of allowed arc events per second</param>
        /// <returns>Returns a 1 byte AEBusStatusCodes value indicating status of communication</returns>
        public virtual int GetArcEventsPerSecond(out uint events)
        {
            // Zeroed first for the failure path. The reply is read as an unsigned 32-bit value in
            // host byte order.
            events = 0;

            // Build the command
            var cmd = new AEBusCmdData((byte)AEDeviceCommandCodes.ARC_MANAGEMENT);
            cmd.WriteByte((byte)ArcManagementSubCommands.EVENTS_PER_SECOND);

            int status = Comm.Execute(cmd, true);

            // Abort if communication error
            if (status != 0)
                return status;

            // Get the data
            events = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return status;
        }

        #endregion GetArcEventsPerSecond

        #region GetArcSuppressionTime

        /// <summary>
        /// This function will get the arc suppression time
        /// </summary>
        /// <param name="time">Returned suppression time</param>
        /// <returns>Returns a 1 byte AEBusStatusCodes value indicating status of communication</returns>
        public virtual int GetArcSuppressionTime(out ushort time)
        {
            // Zeroed first for the failure path. The reply is read as a 16-bit unsigned value from
            // the first two bytes.
            time = 0;

            // Build the command
            var cmd = new AEBusCmdData((byte)AEDeviceCommandCodes.ARC_MANAGEMENT);
            cmd.WriteByte((byte)ArcManagementSubCommands.SUPPRESSION_TIME);

            int status = Comm.Execute(cmd, true);

            // Abort if communication error
            if (status != 0)
                return status;

            // Get the data
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return status;
        }

        #endregion GetArcSuppressionTime

        #region GetArcReflectedPowerDetectionMode

        /// <summary>
        /// This function will get the reflected power detection mode
        /// </summary>
        /// <param name="mode">Returned the reflectd power detection mode</param>
        /// <returns>Returns a 1 byte AEBusStatusCodes value indicating status of communication</returns>
        public virtual int GetArcReflectedPowerDetectionMode(out ushort mode)
        {
            // Zeroed first. The mode is the raw 16-bit value from the device, with no mapping
            // applied.
            mode = 0;

            // Build the command
            var cmd = new AEBusCmdData((byte)AEDeviceCommandCodes.ARC_MANAGEMENT);
            cmd.WriteByte((byte)ArcManagementSubCommands.REFLECTED_POWER_DETECTION_MODE);

            int status = Comm.Execute(cmd, true);

            // Abort if communication error
            if (status != 0)
                return status;

            // Get the data
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return status;
        }

        #endregion GetArcReflectedPowerDetectionMode

        #region GetArcExternalInputMode

        /// <summary>
        /// This function will gets the external input mode
        /// </summary>
        /// <param name="mode">Returned external input mode</param>
        /// <returns>Returns a 1 byte AEBusStatusCodes value indicating status of communication</returns>
        public virtual int GetArcExternalInputMode(out ushort mode)
        {
            // Zeroed first. The mode is passed through as the raw 16-bit value.
            mode = 0;

            // Build the command
            var cmd = new AEBusCmdData((byte)AEDeviceCommandCodes.ARC_MANAGEMENT);
            cmd.WriteByte((byte)ArcManagementSubCommands.EXT_INPUT_MODE);

            int status = Comm.Execute(cmd, true);

            // Abort if communication error
            if (status != 0)
                return status;

            // Get the data
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return status;
        }

        #endregion GetArcExternalInputMode

        #region GetArcRFPowerLatchState

        /// <summary>
        /// This function will get the RF power latch state
        /// </summary>
        /// <param name="state">Returned state</param>
        /// <returns>Returns a 1 byte AEBusStatusCodes value indicating status of communication</returns>
        public virtual int GetArcRFPowerLatchState(out ushort state)
        {
            // Zeroed first. The latch state is the raw 16-bit value.
            state = 0;

            // Build the command
            var cmd = new AEBusCmdData((byte)AEDeviceCommandCodes.ARC_MANAGEMENT);
            cmd.WriteByte((byte)ArcManagementSubCommands.RF_POWER_LATCH_STATE);

            int status = Comm.Execute(cmd, true);

            // Abort if communication error
            if (status != 0)
                return status;

            // Get the data
            state = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return status;
        }

        #endregion GetArcRFPowerLatchState

        #region GetArcOutputSignalControl

        /// <summary>
        /// This function will get the output signal control
        /// </summary>
        /// <param name="mode">Returned output signal control</param>
        /// <returns>Returns a 1 byte AEBusStatusCodes value indicating status of communication</returns>
        public virtual int GetArcOutputSignalControl(out ushort mode)
        {
            // Zeroed first. The control value is the raw 16-bit value.
            mode = 0;

            // Build the command
            var cmd = new AEBusCmdData((byte)AEDeviceCommandCodes.ARC_MANAGEMENT);
            cmd.WriteByte((byte)ArcManagementSubCommands.OUTPUT_SIGNAL_CONTROL);

            int status = Comm.Execute(cmd, true);

            // Abort if communication error
            if (status != 0)
                return status;

            // Get the data
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return status;
        }

        #endregion GetArcOutputSignalControl

        #region GetArcInitialDelayTime

        /// <summary>
        /// This function will get the initial delay time
        /// </summary>
        /// <param name="time">Returned initial delay time</param>
        /// <returns>Returns a 1 byte AEBusStatusCodes value indicating status of communication</returns>
        public virtual int GetArcInitialDelayTime(out ushort time)
        {
            // Zeroed first. The delay is the raw 16-bit value, with no unit conversion.
            time = 0;

            // Build the command
            var cmd = new AEBusCmdData((byte)AEDeviceCommandCodes.ARC_MANAGEMENT);
            cmd.WriteByte((byte)ArcManagementSubCommands.INITIAL_DELAY_TIME);

            int status = Comm.Execute(cmd, true);

            // Abort if communication error
            if (status != 0)
                return status;

            // Get the data
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return status;
        }

        #endregion GetArcInitialDelayTime

        #region GetArcSetpointDelayTime

        /// <summary>
        /// This function will get the setpoint delay time
        /// </summary>
        /// <param name="time">Returned setpoint delay time</param>
        /// <returns>Returns a 1 byte AEBusStatusCodes value indicating status of communication</returns>
        public virtual int GetArcSetpointDelayTime(out ushort time)
        {
            // Zeroed first. The delay is the raw 16-bit value, unconverted.
            time = 0;

            // Build the command
            var cmd = new AEBusCmdData((byte)AEDeviceCommandCodes.ARC_MANAGEMENT);
            cmd.WriteByte((byte)ArcManagementSubCommands.SETPOINT_DELAY_TIME);

            int status = Comm.Execute(cmd, true);

            // Abort if communication error
            if (status != 0)
                return status;

            // Get the data
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return status;
        }

        #endregion GetArcSetpointDelayTime

        #region GetArcNumberOfAttempts

        /// <summary>
        /// This function will get the number of attempts
        /// </summary>
        /// <param name="attempts">Returned number of attempts</param>
        /// <returns>Returns a 1 byte AEBusStatusCodes value indicating status of communication</returns>
        public virtual int GetArcNumberOfAttempts(out ushort attempts)
        {
            // Zeroed first. The attempt count is a 16-bit value, so it can range from 0 to 65535.
            attempts = 0;

            // Build the command
            var cmd = new AEBusCmdData((byte)AEDeviceCommandCodes.ARC_MANAGEMENT);
            cmd.WriteByte((byte)ArcManagementSubCommands.ATTEMPTS);

            int status = Comm.Execute(cmd, true);

            // Abort if communication error
            if (status != 0)
                return status;

            // Get the data
            attempts = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return status;
        }

        #endregion GetArcNumberOfAttempts

        #region GetArcReflectionCoefficientWindow

        /// <summary>
        /// This function will get the reflection coefficient window
        /// </summary>
        /// <param name="window">Returned reflection coefficient window</param>
        /// <returns>Returns a 1 byte AEBusStatusCodes value indicating status of communication</returns>
        public virtual int GetArcReflectionCoefficientWindow(out ushort window)
        {
            // Zeroed first. The window is the raw 16-bit value.
            window = 0;

            // Build the command
            var cmd = new AEBusCmdData((byte)AEDeviceCommandCodes.ARC_MANAGEMENT);
            cmd.WriteByte((byte)ArcManagementSubCommands.REFLECTION_COEFF_WINDOW);

            int status = Comm.Execute(cmd, true);

            // Abort if communication error
            if (status != 0)
                return status;

            // Get the data
            window = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return status;
        }

        #endregion GetArcReflectionCoefficientWindow

        #region GetCumulativeArcEvents

        /// <summary>
        /// This function will get the cumulative number of arc events since the last master reset
        /// </summary>
        /// <param name="events">Number of arc events since last master reset</param>
        /// <returns>Returns a 1 byte AEBusStatusCodes value indicating status of communication</returns>
        public virtual int GetCumulativeArcEvents(out uint events)
        {
            // Zeroed first. Unlike most arc settings, the cumulative count is 32-bit, read from
            // the first four reply bytes.
            events = 0;

            // Build the command
            var cmd = new AEBusCmdData((byte)AEDeviceCommandCodes.ARC_MANAGEMENT);
            cmd.WriteByte((byte)ArcManagementSubCommands.CUMULATIVE_ARC_EVENTS);

            int status = Comm.Execute(cmd, true);

            // Abort if communication error
            if (status != 0)
                return status;

            // Get the data
            events = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return status;
        }

        #endregion GetCumulativeArcEvents

        #region GetArcGammaDetectionMode

        /// <summary>
        /// This function will get the gamma detection mode
        /// </summary>
        /// <param name="mode">Returned gamma detection mode</param>
        /// <returns>Returns a 1 byte AEBusStatusCodes value indicating status of communication</returns>
        public virtual int GetArcGammaDetectionMode(out ushort mode)
        {
            // Zeroed first. The mode is the raw 16-bit value.
            mode = 0;

            // Build the command
            var cmd = new AEBusCmdData((byte)AEDeviceCommandCodes.ARC_MANAGEMENT);
            cmd.WriteByte((byte)ArcManagementSubCommands.GAMMA_DETECTION_MODE);

            int status = Comm.Execute(cmd, true);

            // Abort if communication error
            if (status != 0)
                return status;

            // Get the data
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return status;
        }

        #endregion GetArcGammaDetectionMode

        #region GetIPAddress

        /// <summary>
        /// This function will get the device IP address (version 4)
        /// </summary>
        /// <param name="address">Returned IP address</param>
        /// <returns>Returns a 1 byte AEBusStatusCodes value indicating status of communication</returns>
        public virtual int GetIPAddress(ref byte[] address)
        {
            // Build the command
            var cmd = new AEBusCmdData((byte)AEDeviceCommandCodes.NETWORK);
            cmd.WriteByte((byte)NetworkSubCommands.IP_ADDRESS);

            // A new 4-byte array is assigned before the bus call. After a failure the caller
            // therefore receives all zeros, not its previous array.
            address = new byte[4];

            int status = Comm.Execute(cmd, true);

            // Abort if communication error
            if (status != 0)
                return status;

            // Get the data
            Array.Copy(cmd.ReceivedData, address, 4);

            return status;
        }

        #endregion GetIPAddress

        #region GetDefaultGateway

        /// <summary>
        /// This function will get the device default gateway (version 4)
        /// </summary>
        /// <param name="address">Returned default gateway</param>
        /// <returns>Returns a 1 byte AEBusStatusCodes value indicating status of communication</returns>
        public virtual int GetDefaultGateway(ref byte[] address)
        {
            // Build the command
            var cmd = new AEBusCmdData((byte)AEDeviceCommandCodes.NETWORK);
            cmd.WriteByte((byte)NetworkSubCommands.DEFAULT_GATEWAY);

            // The array is replaced before execution, so a failed read yields a zeroed 4-byte
            // gateway.
            address = new byte[4];

            int status = Comm.Execute(cmd, true);

            // Abort if communication error
            if (status != 0)
                return status;

            // Get the data
            Array.Copy(cmd.ReceivedData, address, 4);

            return status;
        }

        #endregion GetDefaultGateway

        #region GetSubnetMask

        /// <summary>
        /// This function will get the device subnet mask (version 4)
        /// </summary>
        /// <param name="address">Returned subnet mask</param>
        /// <returns>Returns a 1 byte AEBusStatusCodes value indicating status of communication</returns>
        public virtual int GetSubnetMask(ref byte[] address)
        {
            // Build the command
            var cmd = new AEBusCmdData((byte)AEDeviceCommandCodes.NETWORK);
            cmd.WriteByte((byte)NetworkSubCommands.SUBNET_MASK);

            // The array is replaced before execution, so a failed read yields a zeroed 4-byte
            // mask.
            address = new byte[4];

            int status = Comm.Execute(cmd, true);

            // Abort if communication error
            if (status != 0)
                return status;

            // Get the data
            Array.Copy(cmd.ReceivedData, address, 4);

            return status;
        }

        #endregion GetSubnetMask

        #region GetMACID

        /// <summary>
        /// This function will get the device MAC ID
        /// </summary>
        /// <param name="macID">Returned MAC ID</param>
        /// <returns>Returns a 1 byte AEBusStatusCodes value indicating status of communication</returns>
        public virtual int GetMACID(ref byte[] macID)
        {
            // Build the command
            var cmd = new AEBusCmdData((byte)AEDeviceCommandCodes.NETWORK);
            cmd.WriteByte((byte)NetworkSubCommands.MAC_ID);

            // A MAC ID is six bytes. The array is replaced before the call, so a failed read
            // returns six zeros.
            macID = new byte[6];

            int status = Comm.Execute(cmd, true);

            // Abort if communication error
            if (status != 0)
                return status;

            // Get the data
            Array.Copy(cmd.ReceivedData, macID, 6);

            return status;
        }

        #endregion GetMACID
        #region GetPHYStatus

        /// <summary>
        /// This function will get the device physical status information
        /// </summary>
        /// <param name="readFail">Returned read fail state</param>
        /// <param name="autoNegotiateFail">Returned auto negotiate fail state</param>
        /// <param name="linkDown">Returned link down state</param>
        /// <param name="remoteFault">Returned remote fault state</param>
        /// <param name="linkSpeed">Returned link speed</param>
        /// <param name="fullDuplex">Returned full duplex state</param>
        /// <returns>Returns a 1 byte AEBusStatusCodes value indicating status of communication</returns>
        public virtual int GetPHYStatus(ref bool readFail, ref bool autoNegotiateFail, ref bool linkDown, ref bool remoteFault, ref ushort linkSpeed, ref bool fullDuplex)
        {
            // Build the command
            var cmd = new AEBusCmdData((byte)AEDeviceCommandCodes.NETWORK);
            cmd.WriteByte((byte)NetworkSubCommands.PHY_STATUS);

            int status = Comm.Execute(cmd, true);

            // Abort if communication error
            if (status != 0)
                return status;

            // Get the data
            byte physical = cmd.ReceivedData[0];
            // Each flag is tested on its own bit, so several conditions can be reported as true in
            // the same status byte.
            readFail = (physical & (byte)PhysicalSubCmdBitPattern.READ_FAIL) == (byte)PhysicalSubCmdBitPattern.READ_FAIL;
            autoNegotiateFail = (physical & (byte)PhysicalSubCmdBitPattern.AUTO_NEGOTIATE_FAIL) == (byte)PhysicalSubCmdBitPattern.AUTO_NEGOTIATE_FAIL;
            linkDown = (physical & (byte)PhysicalSubCmdBitPattern.LINK_DOWN) == (byte)PhysicalSubCmdBitPattern.LINK_DOWN;
            remoteFault = (physical & (byte)PhysicalSubCmdBitPattern.REMOTE_FAULT) == (byte)PhysicalSubCmdBitPattern.REMOTE_FAULT;

            // Link speed is a multi-bit field. It is isolated with its mask and then compared
            // whole, rather than tested bit by bit.
            byte linkSpdBits = (byte)(physical & (byte)PhysicalSubCmdBitPattern.LINK_SPEED_MASK);
            // If the masked bits match neither known speed, linkSpeed keeps the value the caller
            // passed in.
            if (linkSpdBits == (byte)PhysicalSubCmdBitPattern.SPEED_100MB)
                linkSpeed = 100;
            else if (linkSpdBits == (byte)PhysicalSubCmdBitPattern.SPEED_10MB)
                linkSpeed = 10;

            fullDuplex = (physical & (byte)PhysicalSubCmdBitPattern.FULL_DUPLEX) == (byte)PhysicalSubCmdBitPattern.FULL_DUPLEX;

            return status;
        }

        #endregion GetPHYStatus

        #region GetDHCPEnabled

        /// <summary>
        /// This function will get the device DHCP enabled status.
        /// </summary>
        /// <param name="enabled">True if the device is configured to use DHCP.</param>
        /// <returns>Returns a 1 byte AEBusStatusCodes value indicating the status of the response</returns>
        public virtual int GetDHCPEnabled(ref bool enabled)
        {
            var cmd = new AEBusCmdData((byte)AEDeviceCommandCodes.NETWORK);
            cmd.WriteByte((byte)NetworkSubCommands.DHCP_ENABLE_DISABLE);

            // The flag is reset before the call, so a failed read reports false.
            enabled = false;

            var status = Comm.Execute(cmd, true);

            if (status != 0)
                return status;

            // Only the first reply byte is read. Any non-zero value means enabled.
            enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);

            return status;
        }

        #endregion GetDHCPEnabled
        #region GetFaultDescription

        /// <summary>
        /// This function will get the fault description.
        /// </summary>
        /// <param name="faultCode">Fault code</param>
        /// <param name="faultDescription">Returned fault description</param>
        /// <returns>Returns a 1 byte AEBusStatusCodes value indicating status of communication</returns>
        public virtual int GetFaultDescription(ushort faultCode, ref string faultDescription)
        {
            // Descriptions are cached per fault code. A hit returns success without any bus
            // traffic, so a text that changes on the device is not seen again until the cache is
            // cleared elsewhere.
            if (faultDescriptions.Keys.Contains(faultCode))
            {
                faultDescription = faultDescriptions[faultCode];
                return 0;
            }

            // Build the command
            var command = new AEBusCmdData((byte)AEDeviceCommandCodes.NETWORK);
            // The sub-command byte is followed by a selector: 1 picks the fault table here, and
            // the warning getter uses 2. The 16-bit code comes after the selector.
            command.WriteByte(92);
            command.WriteByte(1);
            command.WriteUShort(faultCode);

            // Execute the command, get the response
            var status = Comm.Execute(command, true);

            // Return the requested data
            if (status == 0)
            {
                // The whole reply is decoded with the system's default ANSI code page. Trim
                // removes leading and trailing whitespace padding.
                faultDescription = Encoding.Default.GetString(command.ReceivedData, 0, command.ReceivedDataLength).Trim();
                // Only successful reads are stored. After a failure the caller's string is left
                // unchanged and the next call asks the device again.
                faultDescriptions[faultCode] = faultDescription;
            }

            return status;
        }

        #endregion GetFaultDescription

        #region GetWarningDescription

        /// <summary>
        /// This function will get the warning description.
        /// </summary>
        /// <param name="warningCode">Warning code</param>
        /// <param name="warningDescription">Returned warning description</param>
        /// <returns>Returns a 1 byte AEBusStatusCodes value indicating status of communication</returns>
        public virtual int GetWarningDescription(ushort warningCode, ref string warningDescription)
        {
            // Warning texts have their own cache, separate from the fault cache. The same code
            // number can therefore map to different text in each cache.
            if (warningDescriptions.Keys.Contains(warningCode))
            {
                warningDescription = warningDescriptions[warningCode];
                return 0;
            }

            // Build the command
            var command = new AEBusCmdData((byte)AEDeviceCommandCodes.NETWORK);
            // Selector 2 picks the warning table. The request layout is otherwise identical to the
            // fault request.
            command.WriteByte(92);
            command.WriteByte(2);
            command.WriteUShort(warningCode);

            // Execute the command, get the response
            var status = Comm.Execute(command, true);

            // Return the requested data
            if (status == 0)
            {
                warningDescription = Encoding.Default.GetString(command.ReceivedData, 0, command.ReceivedDataLength).Trim();
                // Only successful reads are cached. On failure warningDescription keeps whatever
                // the caller passed in.
                warningDescriptions[warningCode] = warningDescription;
            }

            return status;
        }

        #endregion GetWarningDescription

        #region GetDomainName

        /// <summary>
        /// This function will get the domain name for the generator.
        /// </summary>
        /// <param name="domainName">Device's domain name</param>
        /// <returns>Returns a 1 byte AEBusStatusCodes value indicating the status of the response</returns>
        public virtual int GetDomainName(ref string domainName)
        {
            // Build the command
            var command = new AEBusCmdData((byte)AEDeviceCommandCodes.NETWORK);
            command.WriteByte((byte)DNSSubCmds.GET_DOMAIN_NAME);

            // Execute the command, get the response
            var status = Comm.Execute(command, true);

            // Return the requested data
            if (status == 0)
            {
                // On failure domainName is left untouched. On success the reply is decoded with
                // the default ANSI code page and trimmed of surrounding whitespace.
                domainName = Encoding.Default.GetString(command.ReceivedData, 0, command.ReceivedDataLength).Trim();
            }
            return status;
        }

        #endregion GetDomainName
        #region GetDNSIPAddress

        /// <summary>
        /// This function will get the IP address for the selected DNS server.
        /// </summary>
        /// <param name="address">Returned IP address</param>
        /// <returns>Returns a 1 byte AEBusStatusCodes value indicating the status of the response</returns>
        public virtual int GetDNSIPAddress(ref byte[] address)
        {
            // Build the command
            var command = new AEBusCmdData((byte)AEDeviceCommandCodes.NETWORK);
            command.WriteByte((byte)DNSSubCmds.GET_DNS_IP_ADDRESS);

            // The array is replaced before execution, so a failed read leaves a zeroed 4-byte
            // address. Success copies the first four reply bytes.
            address = new byte[4];

            // Execute the command, get the response
            var status = Comm.Execute(command, true);

            // Return the requested data
            if (status == 0)
                Array.Copy(command.ReceivedData, address, 4);

            return status;
        }

        #endregion GetDNSIPAddress

        #region GetDNSConfiguration

        /// <summary>
        /// This function will get the currently selected DNS server, either primary or secondary.
        /// </summary>
        /// <param name="dnsConfig">Returns the DNS server type</param>
        /// <returns>Returns a 1 byte AEBusStatusCodes value indicating the status of the response</returns>
        public virtual int GetDNSConfiguration(ref ushort dnsConfig)
        {
            // Build the command
            var command = new AEBusCmdData((byte)AEDeviceCommandCodes.NETWORK);
            command.WriteByte((byte)DNSSubCmds.GET_DNS_CONFIG);

            // Execute the command, get the response
            var status = Comm.Execute(command, true);

            // Return the requested data
            if (status == 0)
                dnsConfig = BitConverter.ToUInt16(command.ReceivedData, 0);

            return status;
        }

        #endregion GetDNSConfiguration
        #region GetTuningLogContents

        /// <summary>
        /// This function will get the tuning log contents.
        /// </summary>
        /// <param name="entries">Returned tuning log contents</param>
        /// <returns>Returns a 1 byte AEBusStatusCodes value indicating status of communication</returns>
        public virtual int GetTuningLogContents(ref List<TuningLogEntry> entries)
        {
            entries.Clear();

            // The log is read as up to 64 pages, each addressed by its page index. Each page holds
            // 128 bytes, which is eight 16-byte records, so at most 512 entries can be returned.
            // The caller's list must not be null. It is cleared first, so a bus error on a later
            // page leaves only the entries gathered before that page.
            for (ushort i = 0; i < 64; i++)
            {
                // Build the command
                var cmd = new AEBusCmdData((byte)AEDeviceCommandCodes.GENERATOR_STATUS);
                cmd.SubCommand = (byte)GeneratorStatusSubCmds.TUNING_LOG;
                cmd.WriteUShort(i);

                // Execute command
                int status = Comm.Execute(cmd, true);

                // Severe communication errors mean that we are unable to obtain any data
                if (status != 0)
                    return status;

                // Translate returned raw data
                for (int j = 0; j < 128; j += 16)
                {
                    // Record layout: old state (4 bytes), new state (4 bytes), forward power (4
                    // bytes), reflected power (4 bytes). Each field is read in host byte order at
                    // offset j within the page.
                    uint oldState = BitConverter.ToUInt32(cmd.ReceivedData, j);
                    uint newState = BitConverter.ToUInt32(cmd.ReceivedData, j + 4);

                    // A record whose old and new states are both zero marks the end of the log.
                    // Reading stops there with the success status, and no later pages are
                    // requested.
                    if (oldState == 0 && newState == 0)
                        return status;

                    // Powers arrive as signed hundredths, so a raw value of 12345 becomes 123.45
                    // and -50 becomes -0.5. Dividing by 100.0f keeps the fraction; integer
                    // division would drop it.
                    float forwardPower = BitConverter.ToInt32(cmd.ReceivedData, j + 8) / 100.0f;
                    float reflectedPower = BitConverter.ToInt32(cmd.ReceivedData, j + 12) / 100.0f;

                    entries.Add(new TuningLogEntry(oldState, newState, forwardPower, reflectedPower));
                }
            }

            // This is reached only when all 64 pages were full and no terminating record was
            // found.
            return 0;
        }

        #endregion GetTuningLogContents

        #region GetTuningLogContents(state)

        /// <summary>
        /// This function will get the tuning log contents.
        /// </summary>
        /// <param name="state">State to read the tuning log for</param>
        /// <param name="entries">Returned tuning log contents</param>
        /// <returns>Returns a 1 byte AEBusStatusCodes value indicating status of communication</returns>
        public virtual int GetTuningLogContents(ushort state, ref List<TuningLogEntry> entries)
        {
            entries.Clear();

            // This is the same paging scheme as the parameterless overload. The only difference is
            // that the state is sent after the page index in every request, so each page is
            // filtered to that state.
            for (ushort i = 0; i < 64; i++)
            {
                // Build the command
                var cmd = new AEBusCmdData((byte)AEDeviceCommandCodes.GENERATOR_STATUS);
                cmd.SubCommand = (byte)GeneratorStatusSubCmds.TUNING_LOG;
                cmd.WriteUShort(i);
                // The state must follow the page index. The device reads both as consecutive
                // 16-bit fields.
                cmd.WriteUShort(state);

                // Execute command
                int status = Comm.Execute(cmd, true);

                // Severe communication errors mean that we are unable to obtain any data
                if (status != 0)
                    return status;

                // Translate returned raw data
                for (int j = 0; j < 128; j += 16)
                {
                    // Record layout matches the parameterless overload: two 32-bit states followed
                    // by two 32-bit powers in hundredths.
                    uint oldState = BitConverter.ToUInt32(cmd.ReceivedData, j);
                    uint newState = BitConverter.ToUInt32(cmd.ReceivedData, j + 4);

                    // An all-zero old/new state pair ends the log for this state as well.
                    if (oldState == 0 && newState == 0)
                        return status;

                    // For example, a raw value of 2500 gives 25.00.
                    float forwardPower = BitConverter.ToInt32(cmd.ReceivedData, j + 8) / 100.0f;
                    float reflectedPower = BitConverter.ToInt32(cmd.ReceivedData, j + 12) / 100.0f;

                    entries.Add(new TuningLogEntry(oldState, newState, forwardPower, reflectedPower));
                }
            }

            // This is returned only after 64 full pages with no terminating record.
            return 0;
        }

        #endregion GetTuningLogContents(state)

        #region GetPerformanceMonitorStatistics

        /// <summary>
        /// This function will get the performance monitor statistics
        /// </summary>
        /// <param name="statistics">Returned performance monitor statistics</param>
        /// <returns>Returns a 1 byte AEBusStatusCodes value indicating status of communication</returns>
        public virtual int GetPerformanceMonitorStatistics(ref uint[] statistics)
        {
            // Build the command
            var cmd = new AEBusCmdData((byte)AEDeviceCommandCodes.GENERATOR_STATUS);
            // The ushort 1 that follows the sub-command is part of the request and must stay in
            // place.
            cmd.SubCommand = (byte)PerformanceMonitorSubCommands.STATISTICS;
            cmd.WriteUShort(1);

            // Send command to the device
            int status = Comm.Execute(cmd, true);

            // Abort if communication error
            if (status != 0)
                return status;

            // A new array is allocated only when the caller's array cannot hold one element per
            // four received bytes. Otherwise the caller's array is reused, and elements beyond the
            // reply keep their old values.
            if (statistics.Length < cmd.ReceivedDataLength / 4)
                statistics = new uint[cmd.ReceivedDataLength];

            // Get the data
            for (int i = 0; i < cmd.ReceivedDataLength; i += 4)
                statistics[i / 4] = BitConverter.ToUInt32(cmd.ReceivedData, i);


            return status;
        }

        #endregion GetPerformanceMonitorStatistics

        #region GetMemoryAddressValue

        /// <summary>
        /// This function will get a value stored at an IO memory mapped address
        /// </summary>
        /// <param name="address">The IO address</param>
        /// <param name="offset">The offset from the base address</param>
        /// <param name="value">The returned value</param>
        /// <returns>Returns a 1 byte AEBusStatusCodes value indicating status of communication</returns>
        public virtual int GetMemoryAddressValue(uint address, ushort offset, ref ushort value)
        {
            // Build the command
            var cmd = new AEBusCmdData((byte)AEDeviceCommandCodes.GENERATOR_STATUS);
            cmd.SubCommand = (byte)IOMemoryMapSubCommands.GET_VALUE;
            // Request layout: a ushort 0 and a uint 0 come first, then the 32-bit address, then
            // the offset. The offset is widened to 32 bits, so the request carries 14 payload
            // bytes in total.
            cmd.WriteUShort(0);
            cmd.WriteUInt(0);
            cmd.WriteUInt(address);
            cmd.WriteUInt(offset);

            // Execute command
            int status = Comm.Execute(cmd, true);

            // Abort if communication error
            if (status != 0)
                return status;

            // Get the data
            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return status;
        }

        #endregion GetMemoryAddressValue

        #region GetAirFlow

        /// <summary>
        /// This function will get the air flow
        /// </summary>
        /// <param name="airFlow">Returned air flow</param>
        /// <returns>Returns a 1 byte AEBusStatusCodes value indicating status of communication</returns>
        public virtual int GetAirFlow(ref float airFlow)
        {
            // Build the command
            var cmd = new AEBusCmdData((byte)AEDeviceCommandCodes.GENERATOR_STATUS);
            cmd.SubCommand = (byte)IOMemoryMapSubCommands.AIR_FLOW;
            cmd.WriteUShort(0);

            // Execute command
            int status = Comm.Execute(cmd, true);

            // Abort if communication error
            if (status != 0)
                return status;

            // Get the data
            airFlow = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return status;
        }

        #endregion GetAirFlow
        #region GetACLineVoltages

        /// <summary>
        /// This function will get the AC line voltages
        /// </summary>
        /// <param name="phase1">Returned phase1 voltage</param>
        /// <param name="phase2">Returned phase2 voltage</param>
        /// <param name="phase3">Returned phase3 voltage</param>
        /// <returns>Returns a 1 byte AEBusStatusCodes value indicating status of communication</returns>
        public virtual int GetACLineVoltages(ref ushort phase1, ref ushort phase2, ref ushort phase3)
        {
            // Build the command
            var cmd = new AEBusCmdData((byte)AEDeviceCommandCodes.GENERATOR_STATUS);
            cmd.SubCommand = (byte)IOMemoryMapSubCommands.AC_LINE_VOLTAGES;
            cmd.WriteUShort(0);

            // Execute command
            int status = Comm.Execute(cmd, true);

            // Abort if communication error
            if (status != 0)
                return status;

            // Get the data
            phase1 = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            // The three phases are consecutive 16-bit values at byte offsets 0, 2 and 4. The reply
            // must therefore be at least 6 bytes long.
            phase2 = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            phase3 = BitConverter.ToUInt16(cmd.ReceivedData, 4);

            return status;
        }

        #endregion GetACLineVoltages

        #region GetUserCardSetpointInputGainOffset

        /// <summary>
        /// This function will get the user card setpoint input gain and offset.
        /// </summary>
        /// <param name="source">Source type</param>
        /// <param name="gain">Returned gain value.</param>
        /// <param name="offset">Returned offset value</param>
        /// <returns>Returns a 1 byte AEBusStatusCodes value indicating status of communication</returns>
        public virtual int GetUserCardSetpointInputGainOffset(ushort source, ref short gain, ref short offset)
        {
            // Build the command
            var cmd = new AEBusCmdData((byte)AEDeviceCommandCodes.GENERATOR_STATUS);
            cmd.SubCommand = (byte)IOMemoryMapSubCommands.USER_CARD_SETPOINT_INPUT_GAIN_AND_OFFSET;
            // The source selects which input's calibration is returned. The value is sent
            // unchanged as a 16-bit field.
            cmd.WriteUShort(source);

            // Execute command
            int status = Comm.Execute(cmd, true);

            // Abort if communication error
            if (status != 0)
                return status;

            // Get the data
            gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

            return status;
        }

        #endregion GetUserCardSetpointInputGainOffset

        #region GetUserCardForwardPowerGainOffset

        /// <summary>
        /// This function will get the user card forward power gain and offset.
        /// </summary>
        /// <param name="source">Source type</param>
        /// <param name="gain">Returned gain value.</param>
        /// <param name="offset">Returned offset value</param>
        /// <returns>Returns a 1 byte AEBusStatusCodes value indicating status of communication</returns>
        public virtual int GetUserCardForwardPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            // Build the command
            var cmd = new AEBusCmdData((byte)AEDeviceCommandCodes.GENERATOR_STATUS);
            cmd.SubCommand = (byte)IOMemoryMapSubCommands.USER_CARD_FORWARD_POWER_GAIN_AND_OFFSET;
            cmd.WriteUShort(source);

            // Execute command
            int status = Comm.Execute(cmd, true);

            // Abort if communication error
            if (status != 0)
                return status;

            // Get the data
            gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

            return status;
        }

        #endregion GetUserCardForwardPowerGainOffset

        #region GetUserCardReflectedPowerGainOffset

        /// <summary>
        /// This function will get the user card reflected power gain and offset.
        /// </summary>
        /// <param name="source">Source type</param>
        /// <param name="gain">Returned gain value.</param>
        /// <param name="offset">Returned offset value</param>
        /// <returns>Returns a 1 byte AEBusStatusCodes value indicating status of communication</returns>
        public virtual int GetUserCardReflectedPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            // Build the command
            var cmd = new AEBusCmdData((byte)AEDeviceCommandCodes.GENERATOR_STATUS);
            cmd.SubCommand = (byte)IOMemoryMapSubCommands.USER_CARD_REFLECTED_POWER_GAIN_AND_OFFSET;
            cmd.WriteUShort(source);

            // Execute command
            int status = Comm.Execute(cmd, true);

            // Abort if communication error
            if (status != 0)
                return status;

            // Get the data
            gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

            return status;
        }

        #endregion GetUserCardReflectedPowerGainOffset

        #region GetUserCardDeliveredPowerGainOffset

        /// <summary>
        /// This function will get the user card delieverd power gain and offset.
        /// </summary>
        /// <param name="source">Source type</param>
        /// <param name="gain">Returned gain value.</param>
        /// <param name="offset">Returned offset value</param>
        /// <returns>Returns a 1 byte AEBusStatusCodes value indicating status of communication</returns>
        public virtual int GetUserCardDeliveredPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            // Build the command
            var cmd = new AEBusCmdData((byte)AEDeviceCommandCodes.GENERATOR_STATUS);
            cmd.SubCommand = (byte)IOMemoryMapSubCommands.USER_CARD_DELIVERED_POWER_GAIN_AND_OFFSET;
            cmd.WriteUShort(source);

            // Execute command
            int status = Comm.Execute(cmd, true);

            // Abort if communication error
            if (status != 0)
                return status;

            // Get the data
            gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

            return status;
        }

        #endregion GetUserCardDeliveredPowerGainOffset


        #region GetUserCardDCBiasInputGainOffset

        /// <summary>
        /// This function will get the user card DC bias input gain and offset.
        /// </summary>
        /// <param name="source">Source type</param>
        /// <param name="gain">Returned gain value.</param>
        /// <param name="offset">Returned offset value</param>
        /// <returns>Returns a 1 byte AEBusStatusCodes value indicating status of communication</returns>
        public virtual int GetUserCardDCBiasInputGainOffset(ushort source, ref short gain, ref short offset)
        {
            // Build the command
            var cmd = new AEBusCmdData((byte)AEDeviceCommandCodes.GENERATOR_STATUS);
            cmd.SubCommand = (byte)IOMemoryMapSubCommands.USER_CARD_DC_BIAS_INPUT_GAIN_AND_OFFSET;
            cmd.WriteUShort(source);

            // Execute command
            int status = Comm.Execute(cmd, true);

            // Abort if communication error
            if (status != 0)
                return status;

            // Get the data
            gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

            return status;
        }

        #endregion GetUserCardDCBiasInputGainOffset
        #region GetInternalLoggingEnabled

        /// <summary>
        /// This function will get the enabled state of internal logging.
        /// </summary>
        /// <param name="enabled">Enabled state of internal logging</param>
        /// <returns>Returns a 1 byte AEBusStatusCodes value indicating status of communication</returns>
        public virtual int GetInternalLoggingEnabled(ref bool enabled)
        {
            // Build the command
            var cmd = new AEBusCmdData((byte)AEDeviceCommandCodes.GENERATOR_STATUS);
            cmd.SubCommand = (byte)LoggingSubCommands.LOGGING_PARAM_GET_SET;
            // Logging reads send two bytes after the sub-command: the logging type first, then the
            // parameter. Swapping the order would address a different setting.
            cmd.WriteByte((byte)LoggingType.INTERNAL);
            cmd.WriteByte((byte)LoggingParam.ENABLED);

            // Execute command
            int status = Comm.Execute(cmd, true);

            // Abort if communication error
            if (status != 0)
                return status;

            // Get the data
            enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);

            return status;
        }

        #endregion GetInternalLoggingEnabled

        #region GetCommunicationLoggingEnabled

        /// <summary>
        /// This function will get the enabled state of communication logging.
        /// </summary>
        /// <param name="enabled">Enabled state of communication logging</param>
        /// <returns>Returns a 1 byte AEBusStatusCodes value indicating status of communication</returns>
        public virtual int GetCommunicationLoggingEnabled(ref bool enabled)
        {
            // Build the command
            var cmd = new AEBusCmdData((byte)AEDeviceCommandCodes.GENERATOR_STATUS);
            cmd.SubCommand = (byte)LoggingSubCommands.LOGGING_PARAM_GET_SET;
            // Same parameter as the internal read, but the COMMUNICATION type selects the
            // communication log.
            cmd.WriteByte((byte)LoggingType.COMMUNICATION);
            cmd.WriteByte((byte)LoggingParam.ENABLED);

            // Execute command
            int status = Comm.Execute(cmd, true);

            // Abort if communication error
            if (status != 0)
                return status;

            // Get the data
            enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);

            return status;
        }

        #endregion GetCommunicationLoggingEnabled

        #region GetInternalLoggingMemoryMode

        /// <summary>
        /// This function will get the memory mode for internal logging.
        /// </summary>
        /// <param name="mode">The memory mode for internal logging</param>
        /// <returns>Returns a 1 byte AEBusStatusCodes value indicating status of communication</returns>
        public virtual int GetInternalLoggingMemoryMode(ref uint mode)
        {
            // Build the command
            var cmd = new AEBusCmdData((byte)AEDeviceCommandCodes.GENERATOR_STATUS);
            cmd.SubCommand = (byte)LoggingSubCommands.LOGGING_PARAM_GET_SET;
            cmd.WriteByte((byte)LoggingType.INTERNAL);
            cmd.WriteByte((byte)LoggingParam.MEMORY_MODE);

            // Execute command
            int status = Comm.Execute(cmd, true);

            // Abort if communication error
            if (status != 0)
                return status;

            // Get the data
            mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return status;
        }

        #endregion GetInternalLoggingMemoryMode

        #region GetCommunicationLoggingMemoryMode

        /// <summary>
        /// This function will get the memory mode for communication logging.
        /// </summary>
        /// <param name="mode">The memory mode for communication logging</param>
        /// <returns>Returns a 1 byte AEBusStatusCodes value indicating status of communication</returns>
        public virtual int GetCommunicationLoggingMemoryMode(ref uint mode)
        {
            // Build the command
            var cmd = new AEBusCmdData((byte)AEDeviceCommandCodes.GENERATOR_STATUS);
            cmd.SubCommand = (byte)LoggingSubCommands.LOGGING_PARAM_GET_SET;
            cmd.WriteByte((byte)LoggingType.COMMUNICATION);
            cmd.WriteByte((byte)LoggingParam.MEMORY_MODE);

            // Execute command
            int status = Comm.Execute(cmd, true);

            // Abort if communication error
            if (status != 0)
                return status;

            // Get the data
            mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return status;
        }

        #endregion GetCommunicationLoggingMemoryMode

        #region GetInternalLoggingMemoryBufferMode

        /// <summary>
        /// This function will get the memory buffer mode for internal logging.
        /// </summary>
        /// <param name="mode">The memory buffer mode for internal logging</param>
        /// <returns>Returns a 1 byte AEBusStatusCodes value indicating status of communication</returns>
        public virtual int GetInternalLoggingMemoryBufferMode(ref uint mode)
        {
            // Build the command
            var cmd = new AEBusCmdData((byte)AEDeviceCommandCodes.GENERATOR_STATUS);
            cmd.SubCommand = (byte)LoggingSubCommands.LOGGING_PARAM_GET_SET;
            cmd.WriteByte((byte)LoggingType.INTERNAL);
            cmd.WriteByte((byte)LoggingParam.MEMORY_BUFFER_MODE);

            // Execute command
            int status = Comm.Execute(cmd, true);

            // Abort if communication error
            if (status != 0)
                return status;

            // Get the data
            mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return status;
        }

        #endregion GetInternalLoggingMemoryBufferMode

        #region GetCommunicationLoggingMemoryBufferMode

        /// <summary>
        /// This function will get the memory buffer mode for communication logging.
        /// </summary>
        /// <param name="mode">The memory buffer mode for communication logging</param>
        /// <returns>Returns a 1 byte AEBusStatusCodes value indicating status of communication</returns>
        public virtual int GetCommunicationLoggingMemoryBufferMode(ref uint mode)
        {
            // Build the command
            var cmd = new AEBusCmdData((byte)AEDeviceCommandCodes.GENERATOR_STATUS);
            cmd.SubCommand = (byte)LoggingSubCommands.LOGGING_PARAM_GET_SET;
            cmd.WriteByte((byte)LoggingType.COMMUNICATION);
            cmd.WriteByte((byte)LoggingParam.MEMORY_BUFFER_MODE);

            // Execute command
            int status = Comm.Execute(cmd, true);

            // Abort if communication error
            if (status != 0)
                return status;

            // Get the data
            mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return status;
        }

        #endregion GetCommunicationLoggingMemoryBufferMode

        #region GetInternalLoggingProcessStatusMask

        /// <summary>
        /// This function will get the process status mask for internal logging.
        /// </summary>
        /// <param name="mask">The process status mask for internal logging</param>
        /// <returns>Returns a 1 byte AEBusStatusCodes value indicating status of communication</returns>
        public virtual int GetInternalLoggingProcessStatusMask(ref uint mask)
        {
            // Build the command
            var cmd = new AEBusCmdData((byte)AEDeviceCommandCodes.GENERATOR_STATUS);
            cmd.SubCommand = (byte)LoggingSubCommands.LOGGING_PARAM_GET_SET;
            cmd.WriteByte((byte)LoggingType.INTERNAL);
            cmd.WriteByte((byte)LoggingParam.PROCESS_MASK);

            // Execute command
            int status = Comm.Execute(cmd, true);

            // Abort if communication error
            if (status != 0)
                return status;

            // Get the data
            mask = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return status;
        }

        #endregion GetInternalLoggingProcessStatusMask

        #region GetInternalLoggingEventList

        /// <summary>
        /// This function will get the internal logging event list.
        /// </summary>
        /// <param name="eventList">The list of logging events</param>
        /// <returns>Returns a 1 byte AEBusStatusCodes value indicating status of communication</returns>
        public virtual int GetInternalLoggingEventList(ref List<byte> eventList)
        {
            // Build the command
            var cmd = new AEBusCmdData((byte)AEDeviceCommandCodes.GENERATOR_STATUS);
            cmd.SubCommand = (byte)LoggingSubCommands.GET_EVENT_LIST;
            // Two 16-bit zeros follow the sub-command and are part of the request format.
            cmd.WriteUShort(0);
            cmd.WriteUShort(0);

            // Execute command
            int status = Comm.Execute(cmd, true);

            // Abort if communication error
            if (status != 0)
                return status;

            // Get the data
            eventList.Clear();
            // The first two bytes give the event count. One byte per event follows, so a count of
            // 3 reads bytes 2, 3 and 4.
            ushort len = BitConverter.ToUInt16(cmd.ReceivedData, 0);        // Number of events
            for (int i = 2; i < len + 2; i++)
                eventList.Add(cmd.ReceivedData[i]);

            return status;
        }

        #endregion GetInternalLoggingEventList
    }
}
