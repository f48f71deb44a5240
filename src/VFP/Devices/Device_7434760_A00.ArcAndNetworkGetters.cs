using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.TuningLog;

namespace VFP.Devices
{
    internal partial class Device_7434760_A00 : AEDevice, VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing, VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing, VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.ISetpoint, VFP.Forms.Main.Input.ISetpointDualLevelPulsing, VFP.Forms.Main.Readout.IExternalReadbackBias, VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IFaultsWarnings, VFP.Forms.Main.IBasicViewDualPulsing, VFP.Forms.Main.IBasicViewStandard, VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.Network.INetwork, VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits, VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode, VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.Configuration.Recipe.IRecipe, VFP.Forms.Configuration.IEditRecipeDualPulsing, VFP.Forms.Configuration.IEditRecipe, VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.Configuration.PIN.IExtendedPINReadOnly, VFP.Forms.Configuration.ArcManagement.IArcConfiguration, VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustomExtended, VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustom, VFP.Forms.Configuration.ArcManagement.IArcStatus, VFP.Forms.Configuration.ArcManagement.IArcStatusCumulativeOnly, VFP.Forms.Configuration.CEX.ICexControl, VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend, VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing, VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing, VFP.Forms.Configuration.Pulsing.IPulsingOutput, VFP.Forms.Configuration.Pulsing.IPulsingRamp, VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay3, VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay1, VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelaysFreqMode, VFP.Forms.Configuration.Pulsing.IPulsingCapabilities, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParametersPsyncBurstOutputDelays, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus, VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState, VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds, VFP.Forms.Configuration.Frequency.IFastIgnitionTuning, VFP.Forms.Configuration.Frequency.IFastIgnition, VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasic, VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IIgnitionMode, VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain, VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo, VFP.Forms.Configuration.Frequency.IFrequencyTuningMode, VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.ISweepParametersGammaAvgMask, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IContinuousSweep, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSteadyStateThreshold, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE, VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, VFP.Forms.Configuration.UserCard.IUserCardLowScale, VFP.Forms.Configuration.Pulsing.IPSyncInMultiplier, VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated, VFP.Forms.Configuration.General.ISetpointChangeMaskTime, VFP.Forms.Configuration.General.IUnlockedFaultLatchState, VFP.Forms.Configuration.IMD.IIMDControl, VFP.Forms.Configuration.ConfigFile.IDeviceConfig, VFP.Forms.Configuration.SyncTech.ISyncTech, VFP.Forms.SmithChart.ISmithChart, VFP.Forms.Logging.ILogging, VFP.Forms.Monitor.IMonitor, VFP.Forms.Statistics.IStatisticsDisplay, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionTimeWindow, VFP.Forms.Statistics.IStatisticsParametersDualPulsingTimeWindow, VFP.Forms.FastDAQ.IFastDAQThresholdTriggersDebug, VFP.Forms.FastDAQ.IFastDAQThresholdTriggers, VFP.Forms.FastDAQ.IFastDAQ, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.PIN.IExtendedPINEdit, VFP.Forms.Technical.ControlLoop.ILoopOperation, VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IMainBoostADC, VFP.Forms.Technical.SPIBusADCData.IBuckADC, VFP.Forms.Technical.SPIBusADCData.IRFControlADC, VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors, VFP.Forms.Technical.UserCard.IUserCardBase, VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IUserCardSetpointInput, VFP.Forms.Technical.UserCard.IUserCardDCBiasInput, VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC, VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor, VFP.Forms.Technical.Thermistor.IBoostThermistor, VFP.Forms.Technical.Thermistor.IBuckThermistor, VFP.Forms.Technical.Thermistor.IRFControlThermistor, VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing, VFP.Forms.Technical.DMA.IDCSectionFPGA, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, VFP.Forms.Technical.Fan.IFanAirFlow, VFP.Forms.Technical.LEDPanel.ILEDPanel, VFP.Forms.Technical.DCSection.IACLine3Phase, VFP.Forms.Technical.DCSection.IDCVoltageCurrent, VFP.Forms.Technical.DCSection.IBuckLEM, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, VFP.Forms.Technical.DCFaultLog.IDCFaultLog, VFP.Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing, VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM, VFP.Forms.TuningLog.ITuningLogDualPulsing, VFP.Forms.TuningLog.ITuningLog, VFP.Forms.SweepLog.ISweepLog, VFP.Forms.ResetStatistics.IResetStatistics, VFP.Forms.DataLogging.IDataLogging, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging, VFP.Forms.ConfigFileEditor.IConfigFile, VFP.Forms.EasyButton.IEasyButtonConfigFile, VFP.Forms.EasyButton.IEasyButton, VFP.Forms.AutoRun.IAutoRunDualPulsing, VFP.Forms.AutoRun.IAutoRun
    {
        #region ConfigFile 13 Functions

        /// <summary>
        /// Queries the ConfigFile2 revision number
        /// </summary>
        /// <param name="revisionNum">Revision number</param>
        /// <returns>Communication status as defined in general.cs</returns>
        public virtual int GetConfigFile2RevisionNumber(ref string revisionNum)
        {
            // Every getter below follows the same pattern. It sends a command byte plus a
            // subcommand, returns the nonzero status unchanged on failure, and decodes the reply
            // only on success.
            int result = 0;

            AECommLibrary.AEBusCmdData sendData = new AECommLibrary.AEBusCmdData((byte)BuiltInCommand.Read_APP_Revision);
            sendData.WriteByte((byte)ReadSubCmd.RevisionConfigFile2);
            result = Comm.Execute(sendData, true);
            if (result != 0)
            {
                return result;
            }

            // The reply is an unterminated text in the system default code page. Trim strips
            // padding spaces, and the whole received length is used as the string.
            revisionNum = System.Text.Encoding.Default.GetString(sendData.ReceivedData, 0, sendData.ReceivedDataLength).Trim();

            return result;
        }

        /// <summary>
        /// Queries the ComCard 1 configuration revision
        /// </summary>
        /// <param name="revisionNum">Revision number</param>
        /// <returns>Communication status as defined in general.cs</returns>
        public virtual int GetComCardConfig1RevisionNum(ref string revisionNum)
        {
            int result = 0;

            AECommLibrary.AEBusCmdData sendData = new AECommLibrary.AEBusCmdData((byte)BuiltInCommand.Read_APP_Revision);
            sendData.WriteByte((byte)ReadSubCmd.RevisionComCardConfig1);
            result = Comm.Execute(sendData, true);
            if (result != 0)
            {
                return result;
            }

            revisionNum = System.Text.Encoding.Default.GetString(sendData.ReceivedData, 0, sendData.ReceivedDataLength).Trim();

            return result;
        }

        /// <summary>
        /// Queries the ComCard 2 configuration revision
        /// </summary>
        /// <param name="revisionNum">Revision number</param>
        /// <returns>Communication status as defined in general.cs</returns>
        public virtual int GetComCardConfig2RevisionNum(ref string revisionNum)
        {
            int result = 0;

            AECommLibrary.AEBusCmdData sendData = new AECommLibrary.AEBusCmdData((byte)BuiltInCommand.Read_APP_Revision);
            sendData.WriteByte((byte)ReadSubCmd.RevisionComCardConfig2);
            result = Comm.Execute(sendData, true);
            if (result != 0)
            {
                return result;
            }

            revisionNum = System.Text.Encoding.Default.GetString(sendData.ReceivedData, 0, sendData.ReceivedDataLength).Trim();

            return result;
        }

        /// <summary>
        /// Gets the number of arc events for the current run
        /// </summary>
        /// <param name="events">Arc events</param>
        /// <returns>Communication status as defined in general.cs</returns>
        public virtual int GetArcEventsPerRun(out uint events)
        {
            int result = 0;
            // The out value is set to zero first, so a communication failure always yields 0
            // alongside the nonzero status.
            events = 0;

            AECommLibrary.AEBusCmdData sendData = new AECommLibrary.AEBusCmdData((byte)BuiltInCommand.Query_Arc_Cfg);
            sendData.WriteByte((byte)QueryArcConfigSubCommand.ArcEventsRun);
            result = Comm.Execute(sendData, true);
            if (result != 0)
            {
                return result;
            }

            // The count is an unsigned 32-bit little-endian value at the start of the reply. The
            // ushort settings below read only the first two bytes.
            events = BitConverter.ToUInt32(sendData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Gets the number of arc events for the last second
        /// </summary>
        /// <param name="events">Arc events</param>
        /// <returns>Communication status as defined in general.cs</returns>
        public virtual int GetArcEventsPerSecond(out uint events)
        {
            int result = 0;
            events = 0;

            AECommLibrary.AEBusCmdData sendData = new AECommLibrary.AEBusCmdData((byte)BuiltInCommand.Query_Arc_Cfg);
            sendData.WriteByte((byte)QueryArcConfigSubCommand.ArcEventsSec);
            result = Comm.Execute(sendData, true);
            if (result != 0)
            {
                return result;
            }

            events = BitConverter.ToUInt32(sendData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Gets the arc suppression time
        /// </summary>
        /// <param name="time">Time in microseconds</param>
        /// <returns>Communication status as defined in general.cs</returns>
        public virtual int GetArcSuppressionTime(out ushort time)
        {
            int result = 0;
            time = 0;

            AECommLibrary.AEBusCmdData sendData = new AECommLibrary.AEBusCmdData((byte)BuiltInCommand.Query_Arc_Cfg);
            sendData.WriteByte((byte)QueryArcConfigSubCommand.SuppressionTime);
            result = Comm.Execute(sendData, true);
            if (result != 0)
            {
                return result;
            }

            // The time is a 16-bit value, so it tops out at 65535 microseconds.
            time = BitConverter.ToUInt16(sendData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Gets the arc reflected power detection mode
        /// </summary>
        /// <param name="mode">Detection mode</param>
        /// <returns>Communication status as defined in general.cs</returns>
        public virtual int GetArcReflectedPowerDetectionMode(out ushort mode)
        {
            int result = 0;
            mode = 0;

            AECommLibrary.AEBusCmdData sendData = new AECommLibrary.AEBusCmdData((byte)BuiltInCommand.Query_Arc_Cfg);
            sendData.WriteByte((byte)QueryArcConfigSubCommand.ReflectedPowerDetectionMode);
            result = Comm.Execute(sendData, true);
            if (result != 0)
            {
                return result;
            }

            mode = BitConverter.ToUInt16(sendData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Gets the arc ext input mode
        /// </summary>
        /// <param name="mode">Detection mode</param>
        /// <returns>Communication status as defined in general.cs</returns>
        public virtual int GetArcExternalInputMode(out ushort mode)
        {
            int result = 0;
            mode = 0;

            AECommLibrary.AEBusCmdData sendData = new AECommLibrary.AEBusCmdData((byte)BuiltInCommand.Query_Arc_Cfg);
            sendData.WriteByte((byte)QueryArcConfigSubCommand.ExternalInput);
            result = Comm.Execute(sendData, true);
            if (result != 0)
            {
                return result;
            }

            mode = BitConverter.ToUInt16(sendData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Gets the arc RF power latch state
        /// </summary>
        /// <param name="state">RF power state</param>
        /// <returns>Communication status as defined in general.cs</returns>
        public virtual int GetArcRFPowerLatchState(out ushort state)
        {
            int result = 0;
            state = 0;

            AECommLibrary.AEBusCmdData sendData = new AECommLibrary.AEBusCmdData((byte)BuiltInCommand.Query_Arc_Cfg);
            sendData.WriteByte((byte)QueryArcConfigSubCommand.RFLatchState);
            result = Comm.Execute(sendData, true);
            if (result != 0)
            {
                return result;
            }

            state = BitConverter.ToUInt16(sendData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Gets the arc output signal control
        /// </summary>
        /// <param name="mode">Control mode</param>
        /// <returns>Communication status as defined in general.cs</returns>
        public virtual int GetArcOutputSignalControl(out ushort mode)
        {
            int result = 0;
            mode = 0;

            AECommLibrary.AEBusCmdData sendData = new AECommLibrary.AEBusCmdData((byte)BuiltInCommand.Query_Arc_Cfg);
            sendData.WriteByte((byte)QueryArcConfigSubCommand.OutputSignalControl);
            result = Comm.Execute(sendData, true);
            if (result != 0)
            {
                return result;
            }

            mode = BitConverter.ToUInt16(sendData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Gets the arc initial delay time
        /// </summary>
        /// <param name="time">Time in microseconds</param>
        /// <returns>Communication status as defined in general.cs</returns>
        public virtual int GetArcInitialDelayTime(out ushort time)
        {
            int result = 0;
            time = 0;

            AECommLibrary.AEBusCmdData sendData = new AECommLibrary.AEBusCmdData((byte)BuiltInCommand.Query_Arc_Cfg);
            sendData.WriteByte((byte)QueryArcConfigSubCommand.InitialDelay);
            result = Comm.Execute(sendData, true);
            if (result != 0)
            {
                return result;
            }

            time = BitConverter.ToUInt16(sendData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Gets the arc setpoint delay time
        /// </summary>
        /// <param name="time">Time in microseconds</param>
        /// <returns>Communication status as defined in general.cs</returns>
        public virtual int GetArcSetpointDelayTime(out ushort time)
        {
            int result = 0;
            time = 0;

            AECommLibrary.AEBusCmdData sendData = new AECommLibrary.AEBusCmdData((byte)BuiltInCommand.Query_Arc_Cfg);
            sendData.WriteByte((byte)QueryArcConfigSubCommand.SetpointDelay);
            result = Comm.Execute(sendData, true);
            if (result != 0)
            {
                return result;
            }

            time = BitConverter.ToUInt16(sendData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Gets the arc number of attempts
        /// </summary>
        /// <param name="attempts">Number of attempts</param>
        /// <returns>Communication status as defined in general.cs</returns>
        public virtual int GetArcNumberOfAttempts(out ushort attempts)
        {
            int result = 0;
            attempts = 0;

            AECommLibrary.AEBusCmdData sendData = new AECommLibrary.AEBusCmdData((byte)BuiltInCommand.Query_Arc_Cfg);
            sendData.WriteByte((byte)QueryArcConfigSubCommand.NumberOfAttempts);
            result = Comm.Execute(sendData, true);
            if (result != 0)
            {
                return result;
            }

            attempts = BitConverter.ToUInt16(sendData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Gets the arc reflection coefficient window
        /// </summary>
        /// <param name="window">Coefficient window in percent</param>
        /// <returns>Communication status as defined in general.cs</returns>
        public virtual int GetArcReflectionCoefficientWindow(out ushort window)
        {
            int result = 0;
            window = 0;

            AECommLibrary.AEBusCmdData sendData = new AECommLibrary.AEBusCmdData((byte)BuiltInCommand.Query_Arc_Cfg);
            sendData.WriteByte((byte)QueryArcConfigSubCommand.ReflectionCoeffWindow);
            result = Comm.Execute(sendData, true);
            if (result != 0)
            {
                return result;
            }

            window = BitConverter.ToUInt16(sendData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Gets the cumulative arc events
        /// </summary>
        /// <param name="events">Events</param>
        /// <returns>Communication status as defined in general.cs</returns>
        public virtual int GetCumulativeArcEvents(out uint events)
        {
            int result = 0;
            events = 0;

            AECommLibrary.AEBusCmdData sendData = new AECommLibrary.AEBusCmdData((byte)BuiltInCommand.Query_Arc_Cfg);
            sendData.WriteByte((byte)QueryArcConfigSubCommand.CumulativeArcEvents);
            result = Comm.Execute(sendData, true);
            if (result != 0)
            {
                return result;
            }

            // The cumulative count is 32 bits wide, unlike the 16-bit settings.
            events = BitConverter.ToUInt32(sendData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Gets the arc gamma detection mode
        /// </summary>
        /// <param name="mode">Detection mode</param>
        /// <returns>Communication status as defined in general.cs</returns>
        public virtual int GetArcGammaDetectionMode(out ushort mode)
        {
            int result = 0;
            mode = 0;

            AECommLibrary.AEBusCmdData sendData = new AECommLibrary.AEBusCmdData((byte)BuiltInCommand.Query_Arc_Cfg);
            sendData.WriteByte((byte)QueryArcConfigSubCommand.GammaDetectionMode);
            result = Comm.Execute(sendData, true);
            if (result != 0)
            {
                return result;
            }

            mode = BitConverter.ToUInt16(sendData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Gets the arc reflected power fault threshold
        /// </summary>
        /// <param name="threshold">Set point as percentage of forward power</param>
        /// <returns>Communication status as defined in general.cs</returns>
        public virtual int GetArcReflectedPowerThreshold(out ushort threshold)
        {
            int result = 0;
            threshold = 0;

            AECommLibrary.AEBusCmdData sendData = new AECommLibrary.AEBusCmdData((byte)BuiltInCommand.Query_Arc_Cfg);
            sendData.WriteByte((byte)QueryArcConfigSubCommand.ReflectedPowerThreshold);
            result = Comm.Execute(sendData, true);
            if (result != 0)
            {
                return result;
            }

            // The threshold is a raw 16-bit figure, passed through without scaling.
            threshold = BitConverter.ToUInt16(sendData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Gets the arc reflected threshold delay
        /// </summary>
        /// <param name="delay">Delay in microseconds</param>
        /// <returns>Communication status as defined in general.cs</returns>
        public virtual int GetArcReflectedThresholdDelay(out ushort delay)
        {
            int result = 0;
            delay = 0;

            AECommLibrary.AEBusCmdData sendData = new AECommLibrary.AEBusCmdData((byte)BuiltInCommand.Query_Arc_Cfg);
            sendData.WriteByte((byte)QueryArcConfigSubCommand.ReflectedThresholdDelay);
            result = Comm.Execute(sendData, true);
            if (result != 0)
            {
                return result;
            }

            delay = BitConverter.ToUInt16(sendData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Gets the arc low reflected power fault threshold
        /// </summary>
        /// <param name="threshold">Set point as percentage of forward power</param>
        /// <returns>Communication status as defined in general.cs</returns>
        public virtual int GetArcLowReflectedPowerThreshold(out ushort threshold)
        {
            int result = 0;
            threshold = 0;

            AECommLibrary.AEBusCmdData sendData = new AECommLibrary.AEBusCmdData((byte)BuiltInCommand.Query_Arc_Cfg);
            sendData.WriteByte((byte)QueryArcConfigSubCommand.LowReflectedPowerThreshold);
            result = Comm.Execute(sendData, true);
            if (result != 0)
            {
                return result;
            }

            threshold = BitConverter.ToUInt16(sendData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Gets the arc low reflected threshold delay
        /// </summary>
        /// <param name="delay">Delay in microseconds</param>
        /// <returns>Communication status as defined in general.cs</returns>
        public virtual int GetArcLowReflectedThresholdDelay(out ushort delay)
        {
            int result = 0;
            delay = 0;

            AECommLibrary.AEBusCmdData sendData = new AECommLibrary.AEBusCmdData((byte)BuiltInCommand.Query_Arc_Cfg);
            sendData.WriteByte((byte)QueryArcConfigSubCommand.LowReflectedThresholdDelay);
            result = Comm.Execute(sendData, true);
            if (result != 0)
            {
                return result;
            }

            delay = BitConverter.ToUInt16(sendData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Gets the arc suppression setpoint percentage
        /// </summary>
        /// <param name="setpoint">Set point as percentage of rated power</param>
        /// <returns>Communication status as defined in general.cs</returns>
        public virtual int GetArcSuppressionSetpoint(out ushort setpoint)
        {
            int result = 0;
            setpoint = 0;

            AECommLibrary.AEBusCmdData sendData = new AECommLibrary.AEBusCmdData((byte)BuiltInCommand.Query_Arc_Cfg);
            sendData.WriteByte((byte)QueryArcConfigSubCommand.SuppressionSetpoint);
            result = Comm.Execute(sendData, true);
            if (result != 0)
            {
                return result;
            }

            setpoint = BitConverter.ToUInt16(sendData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Gets the arc suppression dwell time
        /// </summary>
        /// <param name="time">Time in microseconds</param>
        /// <returns>Communication status as defined in general.cs</returns>
        public virtual int GetArcSuppressionDwellTime(out ushort time)
        {
            int result = 0;
            time = 0;

            AECommLibrary.AEBusCmdData sendData = new AECommLibrary.AEBusCmdData((byte)BuiltInCommand.Query_Arc_Cfg);
            sendData.WriteByte((byte)QueryArcConfigSubCommand.SuppressionDwellTime);
            result = Comm.Execute(sendData, true);
            if (result != 0)
            {
                return result;
            }

            time = BitConverter.ToUInt16(sendData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Gets the arc suppression ramp time
        /// </summary>
        /// <param name="time">Time in microseconds</param>
        /// <returns>Communication status as defined in general.cs</returns>
        public virtual int GetArcSuppressionRampTime(out ushort time)
        {
            int result = 0;
            time = 0;

            AECommLibrary.AEBusCmdData sendData = new AECommLibrary.AEBusCmdData((byte)BuiltInCommand.Query_Arc_Cfg);
            sendData.WriteByte((byte)QueryArcConfigSubCommand.SuppressionRampTime);
            result = Comm.Execute(sendData, true);
            if (result != 0)
            {
                return result;
            }

            time = BitConverter.ToUInt16(sendData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Gets the current IP address
        /// </summary>
        /// <param name="address">IP address</param>
        /// <returns>Communication status as defined in general.cs</returns>
        public virtual int GetIPAddress(ref byte[] address)
        {
            int result = 0;

            AECommLibrary.AEBusCmdData sendData = new AECommLibrary.AEBusCmdData((byte)BuiltInCommand.Query_TCP_IP_Setting);
            sendData.WriteByte((byte)QueryTCPIPSetting.IP_Address);
            // The output array is allocated before the query. On a failed exchange the caller
            // therefore gets four zero bytes rather than its old array.
            address = new byte[4];

            result = Comm.Execute(sendData, true);
            if (result != 0)
            {
                return result;
            }

            // The first four reply bytes are taken in order as the address octets. No byte
            // reordering is done.
            Array.Copy((Array)sendData.ReceivedData, (Array)address, 4);

            return result;
        }

        /// <summary>
        /// Gets the current gateway address
        /// </summary>
        /// <param name="address">Gateway address</param>
        /// <returns>Communication status as defined in general.cs</returns>
        public virtual int GetDefaultGateway(ref byte[] address)
        {
            int result = 0;

            AECommLibrary.AEBusCmdData sendData = new AECommLibrary.AEBusCmdData((byte)BuiltInCommand.Query_TCP_IP_Setting);
            sendData.WriteByte((byte)QueryTCPIPSetting.Gateway_Address);
            address = new byte[4];

            result = Comm.Execute(sendData, true);
            if (result != 0)
            {
                return result;
            }

            Array.Copy((Array)sendData.ReceivedData, (Array)address, 4);

            return result;
        }

        /// <summary>
        /// Gets the current subnet mask
        /// </summary>
        /// <param name="address">Subnet mask</param>
        /// <returns>Communication status as defined in general.cs</returns>
        public virtual int GetSubnetMask(ref byte[] address)
        {
            int result = 0;

            AECommLibrary.AEBusCmdData sendData = new AECommLibrary.AEBusCmdData((byte)BuiltInCommand.Query_TCP_IP_Setting);
            sendData.WriteByte((byte)QueryTCPIPSetting.Subnet_Mask);
            address = new byte[4];

            result = Comm.Execute(sendData, true);
            if (result != 0)
            {
                return result;
            }

            Array.Copy((Array)sendData.ReceivedData, (Array)address, 4);

            return result;
        }

        /// <summary>
        /// Gets the current MAC ID
        /// </summary>
        /// <param name="macID">MAC ID</param>
        /// <returns>Communication status as defined in general.cs</returns>
        public virtual int GetMACID(ref byte[] macID)
        {
            int result = 0;

            AECommLibrary.AEBusCmdData sendData = new AECommLibrary.AEBusCmdData((byte)BuiltInCommand.Query_TCP_IP_Setting);
            sendData.WriteByte((byte)QueryTCPIPSetting.MAC_ID);
            // A MAC ID is six bytes, allocated up front so a failure returns all zeros.
            macID = new byte[6];

            result = Comm.Execute(sendData, true);
            if (result != 0)
            {
                return result;
            }

            // The six bytes are copied in received order.
            Array.Copy((Array)sendData.ReceivedData, (Array)macID, 6);

            return result;
        }

        /// <summary>
        /// Gets the current PHY status
        /// </summary>
        /// <param name="readFail">Read fail indicator</param>
        /// <param name="autoNegotiateFail">Auto negotitae fail indicator</param>
        /// <param name="linkDown">Link down indicator</param>
        /// <param name="remoteFault">Remote fault indicator</param>
        /// <param name="linkSpeed">Link speed</param>
        /// <param name="fullDuplex">Full duplex (true) or half duplex (false)</param>
        /// <returns>Communication status as defined in general.cs</returns>
        public virtual int GetPHYStatus(ref bool readFail, ref bool autoNegotiateFail, ref bool linkDown,
            ref bool remoteFault, ref ushort linkSpeed, ref bool fullDuplex)
        {
            int result = 0;

            AECommLibrary.AEBusCmdData sendData = new AECommLibrary.AEBusCmdData((byte)BuiltInCommand.Query_TCP_IP_Setting);
            sendData.WriteByte((byte)QueryTCPIPSetting.PHY_Status);

            result = Comm.Execute(sendData, true);
            if (result != 0)
            {
                return result;
            }

            // The status byte is a bit field. Bits 0 to 3 are failure flags, bits 4 and 5 are
            // speed, and bit 6 is duplex.
            byte status = (byte)sendData.ReceivedData[0];
            readFail = ((status & 0x01) == 0x01);
            autoNegotiateFail = ((status & 0x02) == 0x02);
            linkDown = ((status & 0x04) == 0x04);
            remoteFault = ((status & 0x08) == 0x08);

            // Bits 4 and 5 encode link speed. Only 0x00 (10) and 0x10 (100) are mapped. For 0x20
            // or 0x30, linkSpeed keeps whatever the caller passed in.
            byte linkBits = (byte)((byte)status & 0x30);
            switch (linkBits)
            {
                case 0x10:
                    linkSpeed = 100;
                    break;

                case 0x00:
                    linkSpeed = 10;
                    break;
            }
            fullDuplex = ((status & 0x40) == 0x40);

            return result;
        }

        /// <summary>
        /// Gets the current  DHCP mode for the module
        /// </summary>
        /// <param name="enabled">Enabled (true) or disabled (false)</param>
        /// <returns>Communication status as defined in general.cs</returns>
        public virtual int GetDHCPEnabled(ref bool enabled)
        {
            int result = 0;

            AECommLibrary.AEBusCmdData sendData = new AECommLibrary.AEBusCmdData((byte)BuiltInCommand.Query_TCP_IP_Setting);
            sendData.WriteByte((byte)QueryTCPIPSetting.DHCP_ENABLE);
            // The output is cleared first, so a failed query reports DHCP as disabled.
            enabled = false;

            result = Comm.Execute(sendData, true);
            if (result != 0)
            {
                return result;
            }

            // Any nonzero first byte reads as enabled.
            enabled = System.BitConverter.ToBoolean(sendData.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Gets fault description from fault code
        /// </summary>
        /// <param name="faultCode">Fault code</param>
        /// <param name="faultDescription">Fault description</param>
        /// <returns>Communication status as defined in general.cs</returns>
        public virtual int GetFaultDescription(ushort faultCode, ref string faultDescription)
        {
            int result = 0;

            // Check if this fault code has already been looked up
            if (faultDescriptions.Keys.Contains((ushort)faultCode))
            {
                faultDescription = faultDescriptions[faultCode];
                return 0;
            }
            
            // If not, query the generator for the description
            AECommLibrary.AEBusCmdData sendData = new AECommLibrary.AEBusCmdData((byte)BuiltInCommand.Query_TCP_IP_Setting);
            sendData.WriteByte((byte)QueryTCPIPSetting.Read_Error_Warning_Key);
            // The selector 1 picks the fault text table. The warning lookup sends 2 with the same
            // command and layout.
            sendData.WriteByte((byte)1);
            sendData.WriteUShort((ushort)faultCode);
            result = Comm.Execute(sendData, true);
            if (result != 0)
            {
                return result;
            }

            faultDescription = System.Text.Encoding.Default.GetString(sendData.ReceivedData, 0, sendData.ReceivedDataLength).Trim();
            // The cache is filled only after a successful reply, and the trimmed text is what gets
            // stored.
            faultDescriptions[faultCode] = faultDescription;
            
            return result;
        }

        /// <summary>
        /// Gets warning description from warning code
        /// </summary>
        /// <param name="warningCode">Warning code</param>
        /// <param name="warningDescription">Warning description</param>
        /// <returns>Communication status as defined in general.cs</returns>
        public virtual int GetWarningDescription(ushort warningCode, ref string warningDescription)
        {
            int result = 0;

            // Check if this warning code has already been looked up
            if (warningDescriptions.Keys.Contains((ushort)warningCode))
            {
                warningDescription = warningDescriptions[warningCode];
                return 0;
            }

            // If not, query the generator for the description
            AECommLibrary.AEBusCmdData sendData = new AECommLibrary.AEBusCmdData((byte)BuiltInCommand.Query_TCP_IP_Setting);
            sendData.WriteByte((byte)QueryTCPIPSetting.Read_Error_Warning_Key);
            // The selector 2 picks the warning text table.
            sendData.WriteByte((byte)2);
            sendData.WriteUShort((ushort)warningCode);
            result = Comm.Execute(sendData, true);
            if (result != 0)
            {
                return result;
            }

            warningDescription = System.Text.Encoding.Default.GetString(sendData.ReceivedData, 0, sendData.ReceivedDataLength).Trim();
            // The text is cached only on success, so a failed lookup is asked again next time.
            warningDescriptions[warningCode] = warningDescription;

            return result;
        }

        /// <summary>
        /// Queries the current domain name for the module
        /// </summary>
        /// <param name="domainName">Domain name string</param>
        /// <returns>Communication status as defined in general.cs</returns>
        public virtual int GetDomainName(ref string domainName)
        {
            int result = 0;

            AECommLibrary.AEBusCmdData sendData = new AECommLibrary.AEBusCmdData((byte)BuiltInCommand.Query_TCP_IP_Setting);
            sendData.WriteByte((byte)QueryTCPIPSetting.DomainName);

            result = Comm.Execute(sendData, true);
            if (result != 0)
            {
                return result;
            }

            domainName = System.Text.Encoding.Default.GetString(sendData.ReceivedData, 0, sendData.ReceivedDataLength).Trim();

            return result;
        }

        /// <summary>
        /// Queries the current DNS IP address
        /// </summary>
        /// <param name="address">DNS IP address</param>
        /// <returns>Communication status as defined in general.cs</returns>
        public virtual int GetDNSIPAddress(ref Byte[] address)
        {
            int result = 0;

            AECommLibrary.AEBusCmdData sendData = new AECommLibrary.AEBusCmdData((byte)BuiltInCommand.Query_TCP_IP_Setting);
            sendData.WriteByte((byte)QueryTCPIPSetting.DNS_IP_Address);
            address = new byte[4];
            result = Comm.Execute(sendData, true);
            if (result != 0)
            {
                return result;
            }

            Array.Copy((Array)sendData.ReceivedData, (Array)address, 4);

            return result;
        }

        /// <summary>
        /// Queries the current DNS configuration
        /// </summary>
        /// <param name="dnsConfig">DNS configuration</param>
        /// <returns>Communication status as defined in general.cs</returns>
        public virtual int GetDNSConfiguration(ref ushort dnsConfig)
        {
            int result = 0;

            AECommLibrary.AEBusCmdData sendData = new AECommLibrary.AEBusCmdData((byte)BuiltInCommand.Query_TCP_IP_Setting);
            sendData.WriteByte((byte)QueryTCPIPSetting.DNS_Cfg);
            result = Comm.Execute(sendData, true);
            if (result != 0)
            {
                return result;
            }

            // On failure dnsConfig is left as the caller passed it, unlike the out-parameter
            // getters, which are zeroed.
            dnsConfig = System.BitConverter.ToUInt16(sendData.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Gets a log of data related to analog ignition mode tuning or burst detection
        /// </summary>
        /// <param name="entries">Tuning log data</param>
        /// <returns>Communication status as defined in general.cs</returns>
        public virtual int GetTuningLogContents(ref List<TuningLogEntry> entries)
        {
            entries.Clear();
            // The log is read in up to 64 blocks by index, so a full log yields at most 64 × 8 =
            // 512 entries. The list is cleared first, so on a communication failure it holds only
            // the entries read before the failing block.
            for (ushort index = 0; index < 64; index++)
            {
                AECommLibrary.AEBusCmdData sendData = new AECommLibrary.AEBusCmdData((byte)BuiltInCommand.ReadMemoryLocation);
                sendData.SubCommand = (byte)ReadMemoryLocationSubCommand.TuningLogData;
                sendData.WriteUShort(index);

                int result = Comm.Execute(sendData, true);
                if (result != 0)
                {
                    return result;
                }

                // Each 128-byte reply holds eight 16-byte entries: two 32-bit words, then
                // frequency and power as signed 32-bit hundredths. A raw 1234567 gives 12345.67.
                for (int entries_index = 0; entries_index < 128; entries_index += 16)
                {
                    uint lower = BitConverter.ToUInt32(sendData.ReceivedData, entries_index);
                    uint upper = BitConverter.ToUInt32(sendData.ReceivedData, entries_index + 4);

                    // An entry whose first two words are both zero marks the end of the log.
                    // Reading stops there and returns success with the entries gathered so far,
                    // and no further blocks are requested.
                    if ((lower == 0) && (upper == 0))
                        return result;

                    float frequency = BitConverter.ToInt32(sendData.ReceivedData, entries_index + 8) / 100.0f;
                    float power = BitConverter.ToInt32(sendData.ReceivedData, entries_index + 12) / 100.0f;

                    entries.Add(new TuningLogEntry(lower, upper, frequency, power));
                }
            }
            // Reached only when all 64 blocks were full with no zero terminator.
            return 0;
        }

        /// <summary>
        /// Gets a log of data related to analog ignition mode tuning or burst detection
        /// </summary>
        /// <param name="state">State to request data for in dual pulsing mode</param>
        /// <param name="entries">Tuning log data</param>
        /// <returns>Communication status as defined in general.cs</returns>
        public virtual int GetTuningLogContents(ushort state, ref List<TuningLogEntry> entries)
        {
            entries.Clear();
            for (ushort index = 0; index < 64; index++)
            {
                AECommLibrary.AEBusCmdData sendData = new AECommLibrary.AEBusCmdData((byte)BuiltInCommand.ReadMemoryLocation);
                sendData.SubCommand = (byte)ReadMemoryLocationSubCommand.TuningLogData;
                sendData.WriteUShort(index);
                // The state word follows the block index. This is the only difference from the
                // single-state request.
                sendData.WriteUShort(state);

                int result = Comm.Execute(sendData, true);
                if (result != 0)
                {
                    return result;
                }

                // Same layout as the single-state overload: eight 16-byte entries per block, with
                // an all-zero first and second word ending the log early.
                for (int entries_index = 0; entries_index < 128; entries_index += 16)
                {
                    uint lower = BitConverter.ToUInt32(sendData.ReceivedData, entries_index);
                    uint upper = BitConverter.ToUInt32(sendData.ReceivedData, entries_index + 4);

                    if ((lower == 0) && (upper == 0))
                        return result;

                    // Frequency and power are signed hundredths, so negative raw values give
                    // negative readings. For example, -250 gives -2.5.
                    float frequency = BitConverter.ToInt32(sendData.ReceivedData, entries_index + 8) / 100.0f;
                    float power = BitConverter.ToInt32(sendData.ReceivedData, entries_index + 12) / 100.0f;

                    entries.Add(new TuningLogEntry(lower, upper, frequency, power));
                }
            }
            // Reached only when every one of the 64 blocks was full.
            return 0;
        }

        /// <summary>
        /// Gets performance statistics of digital code
        /// </summary>
        /// <param name="statistics">Array of 32 integers.
        ///                          0 -> Interrupt execution time in microseconds (increments of 2us)
        ///                          1 -> Control task execution time (increments of 100ns)
        ///                          2 -> Communication task execution time (increments of 100ns)
        ///                          3-10 -> Division between interrupt execution time and total sample time expressed in 16.16 nonsigned fixed point format (increment of 1/65536)
        ///                          11-18 -> Highest number of pulse cycles with errors
        ///                          19-26 -> Interrupt execution time per module in microseconds (increments of 1us)
        ///                          27 -> Control commands loop time in microseconds (increments of 1us) (32-bit)</param>
        /// <returns>Communication status as defined in general.cs</returns>
        public virtual int GetPerformanceMonitorStatistics(ref uint[] statistics)
        {
            AECommLibrary.AEBusCmdData sendData = new AECommLibrary.AEBusCmdData((byte)BuiltInCommand.ReadMemoryLocation);
            sendData.SubCommand = (byte)ReadMemoryLocationSubCommand.PerformanceMonitor;
            sendData.WriteUShort((ushort)1);

            int result = Comm.Execute(sendData, true);
            if (result != 0)
            {
                return result;
            }

            // The array is only replaced when it is too short. A caller's larger array keeps its
            // length, and slots beyond the reply stay unchanged.
            if (statistics.Length < sendData.ReceivedDataLength / 4)
            {
                // The size used here is the byte count, not the word count. The new array is
                // therefore four times longer than the words filled, and the extra slots stay
                // zero.
                statistics = new uint[sendData.ReceivedDataLength];
            }

            // Each 4-byte group of the reply fills one 32-bit slot, so a 112-byte reply fills
            // slots 0 through 27.
            for (int index = 0; index < sendData.ReceivedDataLength; index += 4)
            {
                statistics[index / 4] = BitConverter.ToUInt32(sendData.ReceivedData, index);
            }

            return result;
        }

        /// <summary>
        /// Gets values at a historical memory location
        /// </summary>
        /// <param name="address">Effective address of the value</param>
        /// <param name="offset">Offset address of the value</param>
        /// <param name="value">Raw value</param>
        /// <returns>Communication status as defined in general.cs</returns>
        public virtual int GetMemoryAddressValue(uint address, ushort offset, ref ushort value)
        {
            AECommLibrary.AEBusCmdData sendData = new AECommLibrary.AEBusCmdData((byte)BuiltInCommand.ReadMemoryLocation);
            sendData.SubCommand = (byte)ReadMemoryLocationSubCommand.Address;
            // The first word carries the pulsing state in the state overload. Here it is sent as
            // zero.
            sendData.WriteUShort((ushort)0);     // Reserved
            sendData.WriteUInt(0);               // Reserved
            sendData.WriteUInt(address);
            sendData.WriteUShort(offset);
            // The request is a fixed 14-byte body. The trailing word is sent as zero in both
            // overloads.
            sendData.WriteUShort(0);

            int result = Comm.Execute(sendData, true);
            if (result != 0)
            {
                return result;
            }

            // Only the first 16 bits of the reply are returned as the raw value.
            value = BitConverter.ToUInt16(sendData.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Gets values at a historical memory location
        /// </summary>
        /// <param name="state">State</param>
        /// <param name="address">Effective address of the value</param>
        /// <param name="offset">Offset address of the value</param>
        /// <param name="value">Raw value</param>
        /// <returns>Communication status as defined in general.cs</returns>
        public virtual int GetMemoryAddressValue(ushort state, uint address, ushort offset, ref ushort value)
        {
            AECommLibrary.AEBusCmdData sendData = new AECommLibrary.AEBusCmdData((byte)BuiltInCommand.ReadMemoryLocation);
            sendData.SubCommand = (byte)ReadMemoryLocationSubCommand.Address;
            // This is the same 14-byte layout as the stateless overload, with the state replacing
            // the leading zero word.
            sendData.WriteUShort(state);         // State in dual pulsing mode
            sendData.WriteUInt(0);               // Reserved
            sendData.WriteUInt(address);
            sendData.WriteUShort(offset);
            sendData.WriteUShort(0);

            int result = Comm.Execute(sendData, true);
            if (result != 0)
            {
                return result;
            }

            value = BitConverter.ToUInt16(sendData.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Gets the air flow
        /// </summary>
        /// <param name="airFlow">Air flow in CFM</param>
        /// <returns>Communication status as defined in general.cs</returns>
        public virtual int GetAirFlow(ref float airFlow)
        {
            AECommLibrary.AEBusCmdData sendData = new AECommLibrary.AEBusCmdData((byte)BuiltInCommand.ReadMemoryLocation);
            sendData.SubCommand = (byte)ReadMemoryLocationSubCommand.Airflow;
            sendData.WriteUShort((ushort)0);     // Reserved

            int result = Comm.Execute(sendData, true);
            if (result != 0)
            {
                return result;
            }

            // The reading is a whole-number 16-bit value widened to float, so no fractional
            // airflow is reported.
            airFlow = BitConverter.ToUInt16(sendData.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Gets the AC line voltages for line phases one, two, and three
        /// </summary>
        /// <param name="phase1">Phase one line voltage in volts</param>
        /// <param name="phase2">Phase two line voltage in volts</param>
        /// <param name="phase3">Phase three line voltage in volts</param>
        /// <returns>Communication status as defined in general.cs</returns>
        public virtual int GetACLineVoltages(ref ushort phase1, ref ushort phase2, ref ushort phase3)
        {
            AECommLibrary.AEBusCmdData sendData = new AECommLibrary.AEBusCmdData((byte)BuiltInCommand.ReadMemoryLocation);
            sendData.SubCommand = (byte)ReadMemoryLocationSubCommand.LineVoltages;
            sendData.WriteUShort((ushort)0);     // Reserved

            int result = Comm.Execute(sendData, true);
            if (result != 0)
            {
                return result;
            }

            // The three phases are consecutive 16-bit values at byte offsets 0, 2 and 4.
            phase1 = BitConverter.ToUInt16(sendData.ReceivedData, 0);
            phase2 = BitConverter.ToUInt16(sendData.ReceivedData, 2);
            phase3 = BitConverter.ToUInt16(sendData.ReceivedData, 4);

            return result;
        }

        /// <summary>
        /// Gets the user card setpoint input gain and offset from raw data calibration
        /// </summary>
        /// <param name="source">Source</param>
        /// <param name="gain">Setpoint input gain</param>
        /// <param name="offset">Setpoint input offset</param>
        /// <returns>Communication status as defined in general.cs</returns>
        public virtual int GetUserCardSetpointInputGainOffset(ushort source, ref short gain, ref short offset)
        {
            AECommLibrary.AEBusCmdData sendData = new AECommLibrary.AEBusCmdData((byte)BuiltInCommand.ReadMemoryLocation);
            sendData.SubCommand = (byte)ReadMemoryLocationSubCommand.UserCardSetpointInputGainOffset;
            // The source word selects which input's calibration the unit reports.
            sendData.WriteUShort(source);

            int result = Comm.Execute(sendData, true);
            if (result != 0)
            {
                return result;
            }

            // Gain and offset are signed 16-bit values, at offsets 0 and 2.
            gain = BitConverter.ToInt16(sendData.ReceivedData, 0);
            offset = BitConverter.ToInt16(sendData.ReceivedData, 2);

            return result;
        }

        /// <summary>
        /// Gets the user card forward power gain and offset from raw data calibration
        /// </summary>
        /// <param name="source">Source</param>
        /// <param name="gain">Forward power gain</param>
        /// <param name="offset">Forward power offset</param>
        /// <returns>Communication status as defined in general.cs</returns>
        public virtual int GetUserCardForwardPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AECommLibrary.AEBusCmdData sendData = new AECommLibrary.AEBusCmdData((byte)BuiltInCommand.ReadMemoryLocation);
            sendData.SubCommand = (byte)ReadMemoryLocationSubCommand.UserCardForwardPowerGainOffset;
            sendData.WriteUShort(source);

            int result = Comm.Execute(sendData, true);
            if (result != 0)
            {
                return result;
            }

            // This uses the same layout as the setpoint input calibration: signed gain first, then
            // signed offset.
            gain = BitConverter.ToInt16(sendData.ReceivedData, 0);
            offset = BitConverter.ToInt16(sendData.ReceivedData, 2);

            return result;
        }
        #endregion
    }
}
