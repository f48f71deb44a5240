using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.AutoRun;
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
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.SweepLog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.Technical;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.TuningLog;
using AECommLibrary;

namespace VFP.Devices
{
    /// <summary>
    /// Generator for MEMS single output
    /// </summary>
    partial class Device_7434766_A00: AEDevice, IPowerOnOff, IControlMode, ISetpointDualLevelPulsing, ISetpoint, IRegulationModeMultiLevelPulsing, IRegulationMode,
    IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IExternalReadbackBias,
    IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings,
    IBasicViewDualPulsing, IBasicViewStandard,
    IWatchdog,
    IPowerLimitsCorrectionCoeff, IPowerLimits,
    INetwork,
    IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, IFrequencyBasicMemoryAndRampTime, IFrequencyBasicAndMemoryMode,
    ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain,
    IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IContinuousSweep,
    IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition,
    IModelBasedMultiLevelPulsingSteadyStateThreshold, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
    IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1, IPulsingRamp, IPulseWarningErrorThresholdPSyncBurst, IPulseWarningErrorThreshold, IPulseWarningFaultStatus,
    IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2, IMeasuredPulsingParameters, IPulseWarningFaultStatusPsyncBurst, IPulseMeasurementDelaysFreqMode, IPulsingCapabilities, IPSyncExpectedParameters, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseModulation, IPulseBoost,
    IPINReadOnly, IExtendedPINReadOnly,
    ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode,
    ISerialPort,
    IAutoStabilityExtendedMinusDAC, IAutoStability,
    IRecipe,
    IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, IIMDControl, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, IArcConfigurationCustomExtendedBeforeFault, IArcConfigurationCustomExtended, IArcConfigurationCustom,
    IArcStatusCumulativeBeforeFault, IArcStatusCumulativeOnly,
    IRealTimeClock,
    IUserReadbackFilterConfig, IUserCardLowScale, IReflectedPowerTimer, ICexControl,
    IDeviceConfig,
    IUnlockedFaultLatchState, ISetpointConfigDualPulsingControl, IStateControlMethodOverride,
    IDualPulsingParamConsolidatedState0MaxOnTime,
    IReflectionCoefficient, ISyncTech,
    ILogging, ISmithChart, IMonitor, ICustomerInternalDataLogging, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ,
    IPINEdit, IExtendedPINEdit,
    ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider,
    IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl,
    IMeasurementData, IMeasurementCorrectionFactors,
    IMaskedFaultsNVSetState, IMaskedFaultsNV,
    IRegisterEditorDualPulsing,
    IUserCardBase, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IOutputLatchData, IInputLatchData,
    IColdplateWaterThermistor, IRFControlThermistor, IAmbientControlThermistor,
    IPerformanceMonitorStatistics,
    IFanSpeed4SingleCommand, IFanOperation4,
    ILEDPanel,
    IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration,
    IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
    IMeasurementDelayTimeDualPulsing,
    IEEPROMDigitalSignature, IEEPROM,
    IConfigFile,
    ITuningLogDualPulsing, ITuningLog,
    ISweepLog,
    IResetStatistics,
    IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, IDataLogging,
    IAutoRunDualPulsing, IAutoRun,
    IEasyButtonConfigFile, IEasyButton
    {
        #region Config File and Version Numbers

        /// <summary>
        /// Get the Config File 1 Revision Number
        /// Note: Technical->Config Files Maintenance tab
        /// </summary>
        /// <param name="revisionNum">the revision number</param>
        /// <returns>error string</returns>
        public virtual int GetConfigFile1RevisionNumber(ref string revisionNum)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AEBusCommands.CMDAEBUS_CONFIG_FILES_REV_NUMBERS);
            // All four revision reads send the same command and differ only in this selector byte:
            // 0x0F and 0x10 are the config files, and 0x11 and 0x12 are the com card configs.
            data.WriteByte(0x0F);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
           
            // The reply holds only the revision text, with no length prefix. The whole received
            // length is decoded with the system's default code page, and surrounding whitespace or
            // padding is trimmed off.
            revisionNum = Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Trim();
            return result;
        }

        /// <summary>
        /// Get the Config File 2 Revision Number
        /// Note: Technical->Config Files Maintenance tab
        /// </summary>
        /// <param name="revisionNum">the revision number</param>
        /// <returns>error string</returns>
        public virtual int GetConfigFile2RevisionNumber(ref string revisionNum)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AEBusCommands.CMDAEBUS_CONFIG_FILES_REV_NUMBERS);
            data.WriteByte(0x10);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            revisionNum = Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Trim();           
            return result;
        }

        /// <summary>
        /// Get the Com Card Config 1 Revision Number
        /// Note: Technical->Config Files Maintenance tab
        /// </summary>
        /// <param name="revisionNum">the revision number</param>
        /// <returns>error string</returns> 
        public virtual int GetComCardConfig1RevisionNum(ref string revisionNum)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AEBusCommands.CMDAEBUS_CONFIG_FILES_REV_NUMBERS);
            data.WriteByte(0x11);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            revisionNum = Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Trim();
            return result;
        }

        /// <summary>
        /// Get the Com Card Config 2 Revision Number
        /// Note: Technical->Config Files Maintenance tab
        /// </summary>
        /// <param name="revisionNum">the revision number</param>
        /// <returns>error string</returns>
        public virtual int GetComCardConfig2RevisionNum(ref string revisionNum)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AEBusCommands.CMDAEBUS_CONFIG_FILES_REV_NUMBERS);
            data.WriteByte(0x12);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            revisionNum = Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Trim();
            return result;
        }
        #endregion

        #region ConfigurableArcManagment
        #region Status
        /// <summary>
        /// Get the number of arc events (since the last A0 command) that the generator has
        /// Note: ArcConfigurationWindow
        /// </summary>
        /// <param name="events">the number of events</param>
        /// <returns>error string</returns>
        public virtual int GetArcEventsPerRun(out uint events)
        {
            // The out value is zeroed first, so on a bus failure the caller sees 0 and not an
            // unset value. Callers should check the result before trusting the value.
            events = 0;

            AEBusCmdData data = new AEBusCmdData((byte)AEBusCommands.CMDAEBUS_ARC_METER);
            data.WriteByte(0x01);
            
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            // Counts come back as 32-bit little-endian values, while the mode, time and threshold
            // reads take only the first two reply bytes.
            events = BitConverter.ToUInt32(data.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Get the number of arc events per second that the generator has encountered
        /// Note: ArcConfigurationWindow
        /// </summary>
        /// <param name="events">number of events per second</param>
        /// <returns>error string</returns>
        public virtual int GetArcEventsPerSecond(out uint events)
        {
            events = 0;

            AEBusCmdData data = new AEBusCmdData((byte)AEBusCommands.CMDAEBUS_ARC_METER);
            data.WriteByte(0x02);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            events = BitConverter.ToUInt32(data.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Get the amount of time that the generator wil spend in the arc suppression mode (amount of time RF is off)
        /// Note: ArcConfigurationWindow
        /// </summary>
        /// <param name="time">amount of time for arc suppression (0.1ms)</param>
        /// <returns>error string</returns>
        public virtual int GetArcSuppressionTime(out ushort time)
        {
            time = 0;

            AEBusCmdData data = new AEBusCmdData((byte)AEBusCommands.CMDAEBUS_ARC_METER);
            data.WriteByte(0x03);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            time = BitConverter.ToUInt16(data.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Get the window that will be used for reflected power detection mode
        /// Note: ArcConfigurationWindow
        /// </summary>
        /// <param name="mode">0=disabled,1=enabled,2=monitor,3=sensitivity</param>
        /// <returns>error string</returns>
        public virtual int GetArcReflectedPowerDetectionMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData data = new AEBusCmdData((byte)AEBusCommands.CMDAEBUS_ARC_METER);
            data.WriteByte(0x04);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            mode = BitConverter.ToUInt16(data.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Get the window that will be used for external input signal mode
        /// Note: ArcConfigurationWindow
        /// </summary>
        /// <param name="mode">0=active low,1=active high,2=disabled</param>
        /// <returns>error string</returns>
        public virtual int GetArcExternalInputMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData data = new AEBusCmdData((byte)AEBusCommands.CMDAEBUS_ARC_METER);
            data.WriteByte(0x05);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            mode = BitConverter.ToUInt16(data.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Get the window that will be used for RF power latching state
        /// Note: ArcConfigurationWindow
        /// </summary>
        /// <param name="state">0=unlatched mode, 1=latched mode</param>
        /// <returns>error string</returns>
        public virtual int GetArcRFPowerLatchState(out ushort state)
        {
            state = 0;

            AEBusCmdData data = new AEBusCmdData((byte)AEBusCommands.CMDAEBUS_ARC_METER);
            data.WriteByte(0x06);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            state = BitConverter.ToUInt16(data.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Get the output signal control mode that the generator will use when process is not running
        /// Note: ArcConfigurationWindow
        /// </summary>
        /// <param name="mode">0=no additional output,1=additional output during RF off/controlled RF ramp</param>
        /// <returns>error string</returns>
        public virtual int GetArcOutputSignalControl(out ushort mode)
        {
            mode = 0;

            AEBusCmdData data = new AEBusCmdData((byte)AEBusCommands.CMDAEBUS_ARC_METER);
            data.WriteByte(0x07);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            mode = BitConverter.ToUInt16(data.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Get the amount of delay has been added between when the recipe is started 
        /// then marked as complete compared to when we move out of this state
        /// Note: ArcConfigurationWindow
        /// </summary>
        /// <param name="time">time generator has delayed between (0.01ms)</param>
        /// <returns>error string</returns>
        public virtual int GetArcInitialDelayTime(out ushort time)
        {
            time = 0;

            AEBusCmdData data = new AEBusCmdData((byte)AEBusCommands.CMDAEBUS_ARC_METER);
            data.WriteByte(0x08);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            time = BitConverter.ToUInt16(data.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Get the amount of delay in the recipe between when RF power is set to 0 and beginning a restart
        /// Note: ArcConfigurationWindow
        /// </summary>
        /// <param name="time">time in which the generator will wait before beginning a restart</param>
        /// <returns>error string</returns>
        public virtual int GetArcSetpointDelayTime(out ushort time)
        {
            time = 0;

            AEBusCmdData data = new AEBusCmdData((byte)AEBusCommands.CMDAEBUS_ARC_METER);
            data.WriteByte(0x09);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            time = BitConverter.ToUInt16(data.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Get the number of user attempts that the generator will make before faulting
        /// Note: ArcConfigurationWindow
        /// </summary>
        /// <param name="attempts">number of attempts at solving the problem before faulting</param>
        /// <returns>error string</returns>
        public virtual int GetArcNumberOfAttempts(out ushort attempts)
        {
            attempts = 0;

            AEBusCmdData data = new AEBusCmdData((byte)AEBusCommands.CMDAEBUS_ARC_METER);
            data.WriteByte(0x0A);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            attempts = BitConverter.ToUInt16(data.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Get the size of the reflection coefficient window the generator will use during and arc event
        /// Note: ArcConfigurationWindow
        /// </summary>
        /// <param name="window">the reflection coefficient window</param>
        /// <returns>error string</returns>
        public virtual int GetArcReflectionCoefficientWindow(out ushort window)
        {
            window = 0;

            AEBusCmdData data = new AEBusCmdData((byte)AEBusCommands.CMDAEBUS_ARC_METER);
            data.WriteByte(0x0B);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            window = BitConverter.ToUInt16(data.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Get the number of arc events since last power on cycle
        /// Note: GeneralFaults
        /// </summary>
        /// <param name="events">number of events since last power cycle</param>
        /// <returns>error string</returns>
        public virtual int GetCumulativeArcEvents(out uint events)
        {
            events = 0;

            AEBusCmdData data = new AEBusCmdData((byte)AEBusCommands.CMDAEBUS_ARC_METER);
            data.WriteByte(0x0C);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            events = BitConverter.ToUInt32(data.ReceivedData, 0);
            return result;
        }
        #endregion

        #region Configuration

        /// <summary>
        /// Get the Analog Arc Detection Mode
        /// Note: ArcConfigurationWindow
        /// </summary>
        /// <param name="mode">the detection mode</param>
        /// <returns>error string</returns>
        public virtual int GetArcGammaDetectionMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData data = new AEBusCmdData((byte)AEBusCommands.CMDAEBUS_ARC_METER);
            data.WriteByte(0x0D);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            mode = BitConverter.ToUInt16(data.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Get the Arc Configuration Reflected Power Threshold
        /// Note: ArcConfigurationWindow
        /// </summary>
        /// <param name="threshold">threshold in W</param>
        /// <returns>error string</returns>
        public virtual int GetArcReflectedPowerThreshold(out ushort threshold)
        {
            threshold = 0;

            AEBusCmdData data = new AEBusCmdData((byte)AEBusCommands.CMDAEBUS_ARC_METER);
            data.WriteByte(0x0E);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            threshold = BitConverter.ToUInt16(data.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Get the Arc Reflected Threshold Delay
        /// Note: ArcConfigurationWindow
        /// </summary>
        /// <param name="delay">delay in 0.1ms</param>
        /// <returns>error string</returns>
        public virtual int GetArcReflectedThresholdDelay(out ushort delay)
        {
            delay = 0;

            AEBusCmdData data = new AEBusCmdData((byte)AEBusCommands.CMDAEBUS_ARC_METER);
            data.WriteByte(0x0F);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            delay = BitConverter.ToUInt16(data.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Get the Arc Low Reflected Power Threshold
        /// Note: ArcConfigurationWindow
        /// </summary>
        /// <param name="threshold">threshold in W</param>
        /// <returns>error string</returns>
        public virtual int GetArcLowReflectedPowerThreshold(out ushort threshold)
        {
            threshold = 0;

            AEBusCmdData data = new AEBusCmdData((byte)AEBusCommands.CMDAEBUS_ARC_METER);
            // Sub-command 0x10 is not read anywhere in this group. The low reflected power reads
            // start at 0x11.
            data.WriteByte(0x11);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            threshold = BitConverter.ToUInt16(data.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Get the Arc Low Reflected Threshold Delay
        /// Note: ArcConfigurationWindow
        /// </summary>
        /// <param name="delay">delay in 0.1ms</param>
        /// <returns>error string</returns>
        public virtual int GetArcLowReflectedThresholdDelay(out ushort delay)
        {
            delay = 0;

            AEBusCmdData data = new AEBusCmdData((byte)AEBusCommands.CMDAEBUS_ARC_METER);
            data.WriteByte(0x12);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            delay = BitConverter.ToUInt16(data.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Get the Arc Suppression Setpoint
        /// Note: ArcConfigurationWindow
        /// </summary>
        /// <param name="setpoint">power setpoint the power will ramp to when entering arc suppression</param>
        /// <returns>error string</returns>
        public virtual int GetArcSuppressionSetpoint(out ushort setpoint)
        {
            setpoint = 0;

            AEBusCmdData data = new AEBusCmdData((byte)AEBusCommands.CMDAEBUS_ARC_METER);
            data.WriteByte(0x13);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            setpoint = BitConverter.ToUInt16(data.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Get the Arc Suppression Dwell Time
        /// Note: ArcConfigurationWindow
        /// </summary>
        /// <param name="time">suppression time (0.1ms)</param>
        /// <returns>error string</returns>
        public virtual int GetArcSuppressionDwellTime(out ushort time)
        {
            time = 0;

            AEBusCmdData data = new AEBusCmdData((byte)AEBusCommands.CMDAEBUS_ARC_METER);
            data.WriteByte(0x14);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            time = BitConverter.ToUInt16(data.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Get the Arc Suppression Ramp Time
        /// Note: ArcConfigurationWindow
        /// </summary>
        /// <param name="time">time taken to ramp to the arc suppression setpoint (0.1ms)</param>
        /// <returns>error string</returns>
        public virtual int GetArcSuppressionRampTime(out ushort time)
        {
            time = 0;

            AEBusCmdData data = new AEBusCmdData((byte)AEBusCommands.CMDAEBUS_ARC_METER);
            data.WriteByte(0x15);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            time = BitConverter.ToUInt16(data.ReceivedData, 0);

            return result;
        }
        #endregion
                
        #region Custom Configuration
        /// <summary>
        /// Returns the maximum arc count allowed before faulting
        /// Note: Technical -> Arc Emulation
        /// </summary>
        /// <param name="count">Maximum Arc Count</param>
        /// <returns>error string</returns>
        public int GetMaxAllowedArcsBeforeFaulting(out ushort count)
        {
            count = 0;

            AEBusCmdData data = new AEBusCmdData((byte)AEBusCommands.CMDAEBUS_ARC_METER);
            data.WriteByte(0x16);
            
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            count = BitConverter.ToUInt16(data.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Returns the number of arc events that have occurred prior to a faulting state
        /// </summary>
        /// <param name="eventsBeforeFaulting">Arc event count</param>
        /// <returns>error string</returns>
        public int GetArcEventsBeforeFaulting(out uint eventsBeforeFaulting)
        {
            // Unlike the other arc reads, this one returns a 32-bit count.
            eventsBeforeFaulting = 0;
            // send command 
            AEBusCmdData data = new AEBusCmdData((byte)AEBusCommands.CMDAEBUS_ARC_METER);
            data.WriteByte(0x17);
            // send the command to the generator
            int result = Comm.Execute(data, true);
            // if we got an error, then return
            if (result != 0)
            {
                return result;
            }
            // save the value
            eventsBeforeFaulting = BitConverter.ToUInt32(data.ReceivedData, 0);
            // return the result
            return result;
        }
        #endregion
        #endregion

        #region Configurable Network Gateway

        #region Status

        /// <summary>
        /// Get the IP address
        /// Note: NetworkConfigurationTab->GeneratorNetworkTab
        /// </summary>
        /// <param name="address">the IP address</param>
        /// <returns>error string</returns>
        public virtual int GetIPAddress(ref byte[] address)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AEBusCommands.CMDAEBUS_NETWORK_PORT);
            data.WriteByte(0x00);
            // The address array is allocated before the bus call, so even on failure the caller
            // gets a new zero-filled four-byte array and not its old one.
            address = new byte[4];
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            Array.Copy(data.ReceivedData, address, 4);

            return result;
        }

        /// <summary>
        /// Get the IP address for the default gateway
        /// Note: NetworkConfigurationTab->GeneratorNetworkTab
        /// </summary>
        /// <param name="address">the default gateway IP address</param>
        /// <returns>error string</returns>
        public virtual int GetDefaultGateway(ref byte[] address)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AEBusCommands.CMDAEBUS_NETWORK_PORT);
            data.WriteByte(0x01);
            address = new byte[4];
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            Array.Copy(data.ReceivedData, address, 4);

            return result;
        }

        /// <summary>
        /// Get the IP address for the subnet mask
        /// Note: NetworkConfigurationTab->GeneratorNetworkTab
        /// </summary>
        /// <param name="address">the subnet mask IP address</param>
        /// <returns>error string</returns>
        public virtual int GetSubnetMask(ref byte[] address)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AEBusCommands.CMDAEBUS_NETWORK_PORT);
            data.WriteByte(0x02);
            address = new byte[4];
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            Array.Copy(data.ReceivedData, address, 4);

            return result;
        }

        /// <summary>
        /// Get the MAC ID
        /// Note: NetworkConfigurationTab->GeneratorNetworkTab
        /// </summary>
        /// <param name="macID">the MAC ID</param>
        /// <returns>error string</returns>
        public virtual int GetMACID(ref byte[] macID)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AEBusCommands.CMDAEBUS_NETWORK_PORT);
            data.WriteByte(0x03);
            // A MAC ID is six bytes, unlike the four-byte IP fields, and this array is also
            // replaced before the bus call.
            macID = new byte[6];
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            Array.Copy(data.ReceivedData, macID, 6);
            return result;
        }

        /// <summary>
        /// Get the PHY status
        /// Note: NetworkConfigurationTab->GeneratorNetworkTab
        /// </summary>
        /// <param name="readFail">true if there is a read failure</param>
        /// <param name="autoNegotiateFail">true if there is a auto negotiate failure</param>
        /// <param name="linkDown">true if link is down</param>
        /// <param name="remoteFault">true speed fault from remote end is detected</param>
        /// <param name="linkSpeed">the link speed</param>
        /// <param name="fullDuplex">true if link is running in full duplex</param>
        /// <returns>error string</returns>
        public virtual int GetPHYStatus(ref bool readFail, ref bool autoNegotiateFail, ref bool linkDown, ref bool remoteFault,
            ref ushort linkSpeed, ref bool fullDuplex)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AEBusCommands.CMDAEBUS_NETWORK_PORT);
            data.WriteByte(0x04);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            // One status byte packs every PHY flag. Bits 0 to 3 are the fault flags, bits 4 and 5
            // are the speed code, and bit 6 is duplex.
            byte val = data.ReceivedData[0];
            readFail = (val & 0x01) == 0x01;
            autoNegotiateFail = (val & 0x02) == 0x02;
            linkDown = (val & 0x04) == 0x04;
            remoteFault = (val & 0x08) == 0x08;

            // Only speed code 0x10, meaning 100, and 0x00, meaning 10, change linkSpeed. For codes
            // 0x20 and 0x30 the caller's value is left as it was. For example, a status byte of
            // 0x50 gives 100 at full duplex.
            byte speed = (byte)(val & 0x30);
            if (speed == 0x10)
                linkSpeed = 100;
            else if (speed == 0x00)
                linkSpeed = 10;

            fullDuplex = (val & 0x40) == 0x40;

            return result;
        }

        /// <summary>
        /// Get if DHCP is enabled
        /// Note: NetworkConfigurationTab->GeneratorNetworkTab
        /// </summary>
        /// <param name="enabled">true if DHCP is enabled</param>
        /// <returns>error string</returns>
        public virtual int GetDHCPEnabled(ref bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AEBusCommands.CMDAEBUS_NETWORK_PORT);
            data.WriteByte(0x08);

            // This is set before the call so that a failed read reports DHCP as off, not the
            // caller's old value.
            enabled = false;
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            // Only the first reply byte counts here. Any non-zero value means enabled.
            enabled = BitConverter.ToBoolean(data.ReceivedData, 0);

            return result;          
        }

        /// <summary>
        /// Gets the network fault text
        /// Note: Configuration->Network->GeneratorNetworkTab
        /// </summary>
        /// <param name="faultCode">faultCode</param>
        /// <param name="faultDescription">faultDescription</param>
        /// <returns>error string</returns>
        public virtual int GetFaultDescription(ushort faultCode, ref string faultDescription)
        {
            // if we don't have the data, then send command
            if (faultDescriptions.Keys.Contains(faultCode) == false)
            {
                // send command 
                AEBusCmdData data = new AEBusCmdData((byte)AEBusCommands.CMDAEBUS_NETWORK_PORT);
                // 0x5C selects the description lookup. The next byte picks fault texts (0x01), and
                // the code is sent after it as a 16-bit value.
                data.WriteByte(0x5C);
                data.WriteByte(0x01);
                data.WriteUShort(faultCode);

                // send the command to the generator
                int result = Comm.Execute(data, true);

                // if we got an error, then return
                if (result != 0)
                {
                    return result;
                }

                // convert from bytes to string
                faultDescription = Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Trim();

                // add to the cache
                faultDescriptions[faultCode] = faultDescription;

                // return the result
                return result;
            }

            // we already had it, so return the cached value
            faultDescription = faultDescriptions[faultCode];
            return 0;
        }

        /// <summary>
        /// Gets the network warning text
        /// Note: Configuration->Network->GeneratorNetworkTab
        /// </summary>
        /// <param name="warningCode">warningCode</param>
        /// <param name="warningDescription">warningDescription</param>
        /// <returns>error string</returns>
        public virtual int GetWarningDescription(ushort warningCode, ref string warningDescription)
        {
            // if we don't have the data, then send command
            if (warningDescriptions.Keys.Contains(warningCode) == false)
            {
                // send command 
                AEBusCmdData data = new AEBusCmdData((byte)AEBusCommands.CMDAEBUS_NETWORK_PORT);
                data.WriteByte(0x5C);
                data.WriteByte(0x02);
                data.WriteUShort(warningCode);

                // send the command to the generator
                int result = Comm.Execute(data, true);

                // if we got an error, then return
                if (result != 0)
                {
                    return result;
                }

                // convert from bytes to string
                warningDescription = Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Trim();

                // add to the cache
                warningDescriptions[warningCode] = warningDescription;

                // return the result
                return result;
            }

            // we already had it, so return the cached value
            warningDescription = warningDescriptions[warningCode];
            return 0;
        }

        /// <summary>
        /// Get the Domain Name
        /// </summary>
        /// <param name="domainName">the domain name</param>
        /// <returns>error string</returns>
        public virtual int GetDomainName(ref string domainName)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AEBusCommands.CMDAEBUS_NETWORK_PORT);
            // The sub-commands from here on are given in decimal (200, 202, 203), where the
            // earlier ones are given in hex. The generator only sees the byte value.
            data.WriteByte(200);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            domainName = Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Trim();

            return result;
        }

        /// <summary>
        /// Get the DNS IP Address
        /// </summary>
        /// <param name="address">the DNS IP address</param>
        /// <returns>error string</returns>
        public virtual int GetDNSIPAddress(ref byte[] address)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AEBusCommands.CMDAEBUS_NETWORK_PORT);
            data.WriteByte(202);
            address = new byte[4];
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            Array.Copy(data.ReceivedData, address, 4);

            return result;
        }

        /// <summary>
        /// Gets the DNS Configuration
        /// </summary>
        /// <param name="dnsConfig">the DNS configuration</param>
        /// <returns>error string</returns>
        public virtual int GetDNSConfiguration(ref ushort dnsConfig)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AEBusCommands.CMDAEBUS_NETWORK_PORT);
            data.WriteByte(203);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            dnsConfig = BitConverter.ToUInt16(data.ReceivedData, 0);

            return result;
        }
        #endregion
        #endregion

        #region Technical

        #region Tuning Log

        /// <summary>
        /// Get the Tuning log contents
        /// </summary>
        /// <param name="entries">the list of entries</param>
        /// <returns>error string</returns>
        public virtual int GetTuningLogContents(ref List<TuningLogEntry> entries)
        {
            // clear the list to begin
            entries.Clear();

            // loop through the pages
            for (ushort pageNum = 0; pageNum < 64; pageNum++)
            {
                // A new command object is built for every page, so each request starts with an
                // empty payload holding only this page number.
                AEBusCmdData data = new AEBusCmdData((byte)AEBusCommands.CMDAEBUS_TECHNICAL_DATA);
                // Sub-command 0x01 selects the tuning log page read. The page number written next
                // picks which of the 64 pages comes back.
                data.SubCommand = 0x01;
                data.WriteUShort(pageNum);
                int result = Comm.Execute(data, true);

                // if the comm failed, then return
                if (result != 0)
                {
                    return result;
                }

                // Each page holds 128 bytes read as eight 16-byte entries: start time, end time,
                // start match and end match, four bytes each. The loop reads nothing past byte
                // 127, so a longer reply is ignored.
                for (int entryNum = 0; entryNum < 128; entryNum += 16)
                {
                    uint startTime = BitConverter.ToUInt32(data.ReceivedData, entryNum);
                    uint endTime = BitConverter.ToUInt32(data.ReceivedData, entryNum + 4);

                    // An entry whose start and end times are both zero marks the end of the log,
                    // so reading stops here even in the middle of a page and the later pages are
                    // never requested. If this check is removed, the loop would go through all 64
                    // pages and the zero padding would come back as empty entries.
                    if ((startTime == 0) && (endTime == 0))
                    {
                        // Reaching the end marker counts as success. At this point result is still
                        // 0 from the check above.
                        return result;
                    }

                    // Match values are sent as signed integers in hundredths. For example, a raw
                    // value of 1234 becomes 12.34 and a raw value of -50 becomes -0.5.
                    float startMatch = BitConverter.ToInt32(data.ReceivedData, entryNum + 8) / 100.0f;
                    float endMatch = BitConverter.ToInt32(data.ReceivedData, entryNum + 12) / 100.0f;

                    // build the new tuning log entry
                    entries.Add(new TuningLogEntry(startTime, endTime, startMatch, endMatch));
                }
            }

            // success
            return 0;
        }

        // This overload reads the same 64 pages of eight entries as the one above. The only
        // difference is that the state word is written after the page number, so only that state's
        // log is returned. Like the overload above, it clears the caller's list first, so it needs
        // a non-null list.
        public virtual int GetTuningLogContents(ushort state, ref List<TuningLogEntry> entries)
        {
            // clear the list to begin
            entries.Clear();

            // loop through the pages
            for (ushort pageNum = 0; pageNum < 64; pageNum++)
            {
                AEBusCmdData data = new AEBusCmdData((byte)AEBusCommands.CMDAEBUS_TECHNICAL_DATA);
                data.SubCommand = 0x01;
                data.WriteUShort(pageNum);
                // The state must come after the page number in the request, because both are
                // 16-bit words and the generator tells them apart only by where they sit.
                data.WriteUShort(state);
                int result = Comm.Execute(data, true);

                // if the comm failed, then return
                if (result != 0)
                {
                    return result;
                }

                for (int entryNum = 0; entryNum < 128; entryNum += 16)
                {
                    uint startTime = BitConverter.ToUInt32(data.ReceivedData, entryNum);
                    uint endTime = BitConverter.ToUInt32(data.ReceivedData, entryNum + 4);

                    if ((startTime == 0) && (endTime == 0))
                    {
                        return result;
                    }

                    float startMatch = BitConverter.ToInt32(data.ReceivedData, entryNum + 8) / 100.0f;
                    float endMatch = BitConverter.ToInt32(data.ReceivedData, entryNum + 12) / 100.0f;

                    // build the new tuning log entry
                    entries.Add(new TuningLogEntry(startTime, endTime, startMatch, endMatch));
                }
            }

            // success
            return 0;
        }
        #endregion

        #region PerformanceMonitor
        /// <summary>
        /// Get the Performance monitor statistics
        /// Note: Technical->Performance Monitor Tab
        /// </summary>
        /// <param name="statistics">the statistics</param>
        /// <returns>error string</returns>
        public virtual int GetPerformanceMonitorStatistics(ref uint[] statistics)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AEBusCommands.CMDAEBUS_TECHNICAL_DATA);
            data.SubCommand = 0x04;
            data.WriteUShort(0x0000);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            // if the array isn't long enough, then create one that is
            if (statistics.Length < (data.ReceivedDataLength / 4))
            {
                // A new array is assigned through ref here, so the caller now holds this array and
                // not the one it passed in.
                statistics = new uint[data.ReceivedDataLength / 4];
            }

            // This loop steps four bytes at a time. If the reply length is not a multiple of four,
            // the last step reads past the received length.
            for (int i = 0; i < data.ReceivedDataLength; i += 4)
            {
                statistics[i / 4] = BitConverter.ToUInt32(data.ReceivedData, i);
            }

            return result;
        }
        #endregion

        #region Memory Address Value
        /// <summary>
        /// Get the Memory Address Value
        /// Note: Memory Address Editor (Technical DMA Tab)
        /// </summary>
        /// <param name="address">the address</param>
        /// <param name="offset">the offset</param>
        /// <param name="value">the value read</param>
        /// <returns>error string</returns>
        public virtual int GetMemoryAddressValue(uint address, ushort offset, ref ushort value)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AEBusCommands.CMDAEBUS_TECHNICAL_DATA);
            data.SubCommand = 0x05;
            // The request layout is fixed: a zero word, a zero 32-bit field, the 32-bit address,
            // the 16-bit offset, and then a zero word. The fields must stay in this order because
            // the generator reads them by position.
            data.WriteUShort(0x0000);
            data.WriteUInt(0x00000000);
            data.WriteUInt(address);
            data.WriteUShort(offset);
            data.WriteUShort(0x0000);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            // Only the first two bytes of the reply are used, and they are read as one 16-bit
            // value.
            value = BitConverter.ToUInt16(data.ReceivedData, 0);

            return result;
        }
        #endregion
        #endregion
    }
}
