using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using AECommLibrary;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.DataLogging;
using VFP.Forms.EEPROM;
using VFP.Forms.EasyButton;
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
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;

namespace VFP.Devices
{
    /// <summary>
    /// Represents the device with part number 7434743-A00.
    /// </summary>
    internal partial class Device_7434743_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode,
        ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard,
        ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode,
        IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IExtendedPINReadOnly, IArcConfiguration, IArcConfigurationCustom, IArcStatus, ICexControl,
        IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1,
        IPulseMeasurementDelaysFreqMode, IPulsingCapabilities, IMeasuredPulsingParametersPsyncBurstOutputDelays, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsingOffState, IFrequencyEdgeRampingDualPulsing, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic,
        ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain,
        IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersGammaAvgMask,
        IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IContinuousSweep,
        IModelBasedMultiLevelPulsingSteadyStateThreshold, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, ITuningDelayEvent, IPSyncInMultiplier, IUserReadbackFilterConfig,
        IUserCardLowScale, IDualPulsingParamConsolidated, ISetpointChangeMaskTime, IUnlockedFaultLatchState, IIMDControl, IDeviceConfig, ISyncTech, ISmithChart, ILogging, IMonitor,
        IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQDebug, IFastDAQ,
        IPINEdit, IExtendedPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors,
        IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
        IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor, IRegisterEditorDualPulsing, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV,
        IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IBuckLEM, IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IDataLogging,
        IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun
    {
        /// <summary>
        /// Gets the FPGA config file revision number.
        /// </summary>
        /// <param name="revisionNum">The FPGA config file revision number.</param>
        /// <returns>Zero if successful, non-zero if not.</returns>
        public virtual int GetConfigFile2RevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)configFileDNLDSubCmd);
            cmd.WriteByte((byte)configFileDNLDPacketType.GetConfigRev2);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            // The reply bytes are decoded with the machine's ANSI code page and trimmed of
            // surrounding whitespace. On failure, the caller's string is left as it was.
            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return status;
        }

        /// <summary>
        /// Gets the COM card config file 1 revision number.
        /// </summary>
        /// <param name="revisionNum">The COM card config file 1 revision number.</param>
        /// <returns>Zero if successful, non-zero if not.</returns>
        public virtual int GetComCardConfig1RevisionNum(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)configFileDNLDSubCmd);
            cmd.WriteByte((byte)configFileDNLDPacketType.GetRevNumberComConfig1);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            // This decodes the same way as the FPGA revision. The ref string is untouched when the
            // bus call fails.
            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return status;
        }

        /// <summary>
        /// Gets the COM card config file 2 revision number.
        /// </summary>
        /// <param name="revisionNum">The COM card config file 2 revision number.</param>
        /// <returns>Zero if successful, non-zero if not.</returns>
        public virtual int GetComCardConfig2RevisionNum(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)configFileDNLDSubCmd);
            cmd.WriteByte((byte)configFileDNLDPacketType.GetRevNumberComConfig2);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            // This decodes the same way as the other revision readers, and the value is assigned
            // only on success.
            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return status;
        }

        /// <summary>
        /// Gets the number of arc events per run.
        /// </summary>
        /// <param name="events">The number of arc events.</param>
        /// <returns>Zero if successful, non-zero if not.</returns>
        public virtual int GetArcEventsPerRun(out uint events)
        {
            // An out parameter must be assigned on every path, so a failed read reports zero. A
            // zero count therefore does not prove the device answered.
            events = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)arcManagementSubCmd);
            cmd.WriteByte((byte)arcManagementPacketType.GetEventsPerRun);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            // BitConverter uses host byte order, which is little-endian on the Windows targets.
            // The count is therefore read from the first four reply bytes, low byte first.
            events = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return status;
        }

        /// <summary>
        /// Gets the number of arc events per second.
        /// </summary>
        /// <param name="events">The number of arc events.</param>
        /// <returns>Zero if successful, non-zero if not.</returns>
        public virtual int GetArcEventsPerSecond(out uint events)
        {
            events = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)arcManagementSubCmd);
            cmd.WriteByte((byte)arcManagementPacketType.GetEventsPerSecond);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            events = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return status;
        }

        /// <summary>
        /// Gets the arc suppression time.
        /// </summary>
        /// <param name="time">The arc suppression time.</param>
        /// <returns>Zero if successful, non-zero if not.</returns>
        public virtual int GetArcSuppressionTime(out ushort time)
        {
            // A failed read reports zero for the time. Callers must check the status, not the
            // value.
            time = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)arcManagementSubCmd);
            cmd.WriteByte((byte)arcManagementPacketType.GetSuppresionTime);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            // Only the first two reply bytes are used, so any extra bytes in the reply are
            // ignored.
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }

        /// <summary>
        /// Gets the reflected power detection mode.
        /// </summary>
        /// <param name="mode">0 for most reliable</param>
        /// <returns></returns>
        public virtual int GetArcReflectedPowerDetectionMode(out ushort mode)
        {
            // Zero is also the failure value, so a zero mode is meaningful only when the status is
            // zero.
            mode = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)arcManagementSubCmd);
            cmd.WriteByte((byte)arcManagementPacketType.GetReflectedPowerDetectionMode);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }

        /// <summary>
        /// Gets the external input mode.
        /// </summary>
        /// <param name="mode">0 for most reliable</param>
        /// <returns></returns>
        public virtual int GetArcExternalInputMode(out ushort mode)
        {
            // Zero doubles as the failure result, so the status must be checked before trusting
            // the mode.
            mode = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)arcManagementSubCmd);
            cmd.WriteByte((byte)arcManagementPacketType.GetExternalInputMode);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }

        /// <summary>
        /// Get the arc RF power latch state.
        /// </summary>
        /// <param name="state">0 for turned off at RF Power fault.</param>
        /// <returns></returns>
        public virtual int GetArcRFPowerLatchState(out ushort state)
        {
            // A zero state may mean either a failed read or the reported state, so check the
            // status first.
            state = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)arcManagementSubCmd);
            cmd.WriteByte((byte)arcManagementPacketType.GetRFPowerLatchState);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            state = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }

        /// <summary>
        /// Gets the output signal control.
        /// </summary>
        /// <param name="mode">0 for most reliable.</param>
        /// <returns></returns>
        public virtual int GetArcOutputSignalControl(out ushort mode)
        {
            // Zero is reported on failure, the same as a real zero mode.
            mode = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)arcManagementSubCmd);
            cmd.WriteByte((byte)arcManagementPacketType.GetOutputSignalControl);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }

        /// <summary>
        /// Gets the arc initial delay time.
        /// </summary>
        /// <param name="time">The initial delay time.</param>
        /// <returns>Zero if successful, non-zero if not.</returns>
        public virtual int GetArcInitialDelayTime(out ushort time)
        {
            time = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)arcManagementSubCmd);
            cmd.WriteByte((byte)arcManagementPacketType.GetInitialDelay);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }

        /// <summary>
        /// Gets the arc setpoint delay time.
        /// </summary>
        /// <param name="time">The setpoint delay time.</param>
        /// <returns>Zero if successful, non-zero if not.</returns>
        public virtual int GetArcSetpointDelayTime(out ushort time)
        {
            time = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)arcManagementSubCmd);
            cmd.WriteByte((byte)arcManagementPacketType.GetSetpointDelay);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }

        /// <summary>
        /// Gets the number of arc attempts.
        /// </summary>
        /// <param name="attempts">The number of arc attempts.</param>
        /// <returns>Zero if successful, non-zero if not.</returns>
        public virtual int GetArcNumberOfAttempts(out ushort attempts)
        {
            attempts = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)arcManagementSubCmd);
            cmd.WriteByte((byte)arcManagementPacketType.GetNumAttempts);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            attempts = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }

        /// <summary>
        /// Gets the arc reflection coefficient window.
        /// </summary>
        /// <param name="window">The arc reflection coefficient window.</param>
        /// <returns>Zero if successful, non-zero if not.</returns>
        public virtual int GetArcReflectionCoefficientWindow(out ushort window)
        {
            window = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)arcManagementSubCmd);
            cmd.WriteByte((byte)arcManagementPacketType.GetReflectionCoefficientWindow);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            window = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }

        /// <summary>
        /// Gets the cumulative arc events.
        /// </summary>
        /// <param name="events">The number of cumulative arc events.</param>
        /// <returns>Zero if successful, non-zero if not.</returns>
        public virtual int GetCumulativeArcEvents(out uint events)
        {
            // The cumulative count is a 32-bit value, unlike most arc settings here, which are
            // 16-bit.
            events = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)arcManagementSubCmd);
            cmd.WriteByte((byte)arcManagementPacketType.GetCumulativeEvents);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            events = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return status;
        }

        /// <summary>
        /// Gets the arc gamma detection mode.
        /// </summary>
        /// <param name="mode">The gamma detection mode.</param>
        /// <returns>Zero if successful, non-zero if not.</returns>
        public virtual int GetArcGammaDetectionMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)arcManagementSubCmd);
            cmd.WriteByte((byte)arcManagementPacketType.GetGammaDetectionMode);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }

        /// <summary>
        /// Gets the arc reflected threshold.
        /// </summary>
        /// <param name="threshold">The arc reflected threshold.</param>
        /// <returns>Zero if successful, non-zero if not.</returns>
        public virtual int GetArcReflectedPowerThreshold(out ushort threshold)
        {
            threshold = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)arcManagementSubCmd);
            cmd.WriteByte((byte)arcManagementPacketType.GetReflectedThreshold);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }

        /// <summary>
        /// Gets the arc rflected threshold delay.
        /// </summary>
        /// <param name="delay">The arc reflected threshold delay.</param>
        /// <returns>Zero if successful, non-zero if not.</returns>
        public virtual int GetArcReflectedThresholdDelay(out ushort delay)
        {
            delay = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)arcManagementSubCmd);
            cmd.WriteByte((byte)arcManagementPacketType.GetReflectedThresholdDelay);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            delay = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }

        /// <summary>
        /// Gets the arc low reflected threshold.
        /// </summary>
        /// <param name="threshold">The arc low reflected threshold.</param>
        /// <returns>Zero if successful, non-zero if not.</returns>
        public virtual int GetArcLowReflectedPowerThreshold(out ushort threshold)
        {
            threshold = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)arcManagementSubCmd);
            cmd.WriteByte((byte)arcManagementPacketType.GetLowReflectedPowerThreshold);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }

        /// <summary>
        /// Gets the arc low reflected threshold delay.
        /// </summary>
        /// <param name="delay">The arc low reflected threshold delay.</param>
        /// <returns>Zero if successful, non-zero if not.</returns>
        public virtual int GetArcLowReflectedThresholdDelay(out ushort delay)
        {
            delay = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)arcManagementSubCmd);
            // This reads one 16-bit delay from the reply, like the other threshold readers.
            cmd.WriteByte((byte)arcManagementPacketType.GetLowPowerThresholdDelay);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            delay = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }

        /// <summary>
        /// Gets the arc suppression setpoint.
        /// </summary>
        /// <param name="setpoint">The arc suppression setpoint.</param>
        /// <returns>Zero if successful, non-zero if not.</returns>
        public virtual int GetArcSuppressionSetpoint(out ushort setpoint)
        {
            setpoint = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)arcManagementSubCmd);
            cmd.WriteByte((byte)arcManagementPacketType.GetSuppressionSetpoint);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            setpoint = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }

        /// <summary>
        /// Gets the arc suppression dwell time.
        /// </summary>
        /// <param name="time">The arc suppression dwell time.</param>
        /// <returns>Zero if successful, non-zero if not.</returns>
        public virtual int GetArcSuppressionDwellTime(out ushort time)
        {
            time = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)arcManagementSubCmd);
            // The packet type name differs from the method name, but the reply is still a single
            // 16-bit value at offset 0.
            cmd.WriteByte((byte)arcManagementPacketType.GetSuppressionDeltaTime);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }

        /// <summary>
        /// Gets the arc suppression ramp time.
        /// </summary>
        /// <param name="time">The arc suppression ramp time.</param>
        /// <returns>Zero if successful, non-zero if not.</returns>
        public virtual int GetArcSuppressionRampTime(out ushort time)
        {
            time = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)arcManagementSubCmd);
            cmd.WriteByte((byte)arcManagementPacketType.GetSuppressionRampTime);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }

        /// <summary>
        /// Gets the IP address.
        /// </summary>
        /// <param name="address">The IP address.</param>
        /// <returns>Zero if successful, non-zero if not.</returns>
        public virtual int GetIPAddress(ref byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)networkSubCmd);
            cmd.WriteByte((byte)networkPacketType.GetIPAddress);
            // The array is allocated before the bus call. On failure, the caller gets four zero
            // bytes, not the old address.
            address = new byte[4];
            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            // Only the first four reply bytes are copied, in wire order, one octet per byte.
            Array.Copy(cmd.ReceivedData, address, 4);
            return status;
        }

        /// <summary>
        /// Gets the default gateway.
        /// </summary>
        /// <param name="address">The default gateway.</param>
        /// <returns>Zero if successful, non-zero if not.</returns>
        public virtual int GetDefaultGateway(ref byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)networkSubCmd);
            cmd.WriteByte((byte)networkPacketType.GetDefaultGateway);
            address = new byte[4];
            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            Array.Copy(cmd.ReceivedData, address, 4);
            return status;
        }

        /// <summary>
        /// Gets the subnet mask.
        /// </summary>
        /// <param name="address">The subnet mask.</param>
        /// <returns>Zero if successful, non-zero if not.</returns>
        public virtual int GetSubnetMask(ref byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)networkSubCmd);
            cmd.WriteByte((byte)networkPacketType.GetSubnetMask);
            // The mask is returned as four raw octets in the order the device sends them.
            address = new byte[4];
            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            Array.Copy(cmd.ReceivedData, address, 4);
            return status;
        }

        /// <summary>
        /// Gets the Media Access Control ID.
        /// </summary>
        /// <param name="macID">The Media Access Control ID.</param>
        /// <returns>Zero if successful, non-zero if not.</returns>
        public virtual int GetMACID(ref byte[] macID)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)networkSubCmd);
            cmd.WriteByte((byte)networkPacketType.GetMacID);
            // A MAC identifier is six bytes, so a six-byte array is allocated up front and
            // zero-filled if the read fails.
            macID = new byte[6];
            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            Array.Copy(cmd.ReceivedData, macID, 6);
            return status;
        }

        /// <summary>
        /// Gets the physical network status.
        /// </summary>
        /// <param name="readFail">0=PHY Register Read OK; 1=PHY Register Read Fail.</param>
        /// <param name="autoNegotiateFail">0=Auto Negotiate Completed; 1=Auto Negotiate Failed.</param>
        /// <param name="linkDown">0=Link Detected (Up); 1=Link Not Detected (Down).</param>
        /// <param name="remoteFault">0=Remote Fault Not Detected; 1=Remote Fault Detected.</param>
        /// <param name="linkSpeed">10=10Mbps; 100=100Mbps.</param>
        /// <param name="fullDuplex">false=Half Duplex; true=Full Duplex.</param>
        /// <returns>Zero if successful, non-zero if not.</returns>
        public virtual int GetPHYStatus(ref bool readFail, ref bool autoNegotiateFail, ref bool linkDown, ref bool remoteFault, ref ushort linkSpeed, ref bool fullDuplex)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)networkSubCmd);
            cmd.WriteByte((byte)networkPacketType.GetPHYStatus);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            // The PHY status is a single bit field in the first reply byte. Bits 0..3 are
            // independent failure flags, each true when its bit is set.
            byte data = cmd.ReceivedData[0];
            readFail = (data & (byte)0x01) == (byte)0x01;
            autoNegotiateFail = (data & (byte)0x02) == (byte)0x02;
            linkDown = (data & (byte)0x04) == (byte)0x04;
            remoteFault = (data & (byte)0x08) == (byte)0x08;

            // Generate speed bit from bits 5 and 6. 
            byte speed = (byte)(data & (byte)0x30);
            if (speed == (byte)0x10)
            {
                linkSpeed = 100;
            }
            else if (speed == (byte)0x00)
            {
                linkSpeed = 10;
            }

            // Duplex comes from bit 0x40, read from the same byte as the flags above. A value such
            // as 0x51 therefore means read fail, 100 Mbps and full duplex.
            fullDuplex = (data & (byte)0x40) == (byte)0x40;
            return status;
        }

        /// <summary>
        /// Gets if DHCP is enabled.
        /// </summary>
        /// <param name="enabled">True if DHCP is enabled.</param>
        /// <returns>Zero if successful, non-zero if not.</returns>
        public virtual int GetDHCPEnabled(ref bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)networkSubCmd);
            cmd.WriteByte((byte)networkPacketType.GetEnableDHCPState);
            // The flag is preset to false, so a failed read reports DHCP as disabled.
            enabled = false;
            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            // Any non-zero first byte reads as true.
            enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);
            return status;
        }

        /// <summary>
        /// Gets the fault description for a given fault code.
        /// </summary>
        /// <param name="faultCode">The fault code.</param>
        /// <param name="faultDescription">The fault description.</param>
        /// <returns>Zero if successful, non-zero if not.</returns>
        public virtual int GetFaultDescription(ushort faultCode, ref string faultDescription)
        {
            // Descriptions are cached per code, so the bus is queried once per fault code. Later
            // calls return 0 without any device traffic.
            if (faultDescriptions.Keys.Contains(faultCode))
            {
                faultDescription = faultDescriptions[faultCode];
                return 0;
            }

            AEBusCmdData cmd = new AEBusCmdData((byte)networkSubCmd);
            cmd.WriteByte((byte)systemPacketType.FaultName);
            // The byte after the packet type selects the text table: 0x01 for faults here and 0x02
            // for warnings. The 16-bit code follows it.
            cmd.WriteByte(0x01);  // Is fault
            cmd.WriteUShort(faultCode);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            faultDescription = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            // The text is cached only after a successful read. A failed request leaves no entry,
            // so the next call asks the device again.
            faultDescriptions[faultCode] = faultDescription;
            return status;
        }

        /// <summary>
        /// Gets the warning description for a given warning code.
        /// </summary>
        /// <param name="warningCode">The warning code.</param>
        /// <param name="warningDescription">The warning description.</param>
        /// <returns>Zero if successful, non-zero if not.</returns>
        public virtual int GetWarningDescription(ushort warningCode, ref string warningDescription)
        {
            // Warning texts are cached separately from fault texts, because the same numeric code
            // can name a different fault and warning.
            if (warningDescriptions.Keys.Contains(warningCode))
            {
                warningDescription = warningDescriptions[warningCode];
                return 0;
            }

            AEBusCmdData cmd = new AEBusCmdData((byte)networkSubCmd);
            cmd.WriteByte((byte)systemPacketType.FaultName);
            cmd.WriteByte(0x02);  // Is warning
            cmd.WriteUShort(warningCode);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            warningDescription = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            // The description is stored only on success, so a bus error is retried on the next
            // lookup rather than cached.
            warningDescriptions[warningCode] = warningDescription;
            return status;
        }

        /// <summary>
        /// Gets the domain name.
        /// </summary>
        /// <param name="domainName">The domain name.</param>
        /// <returns>Zero if successful, non-zero if not.</returns>
        public virtual int GetDomainName(ref string domainName)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)networkSubCmd);
            cmd.WriteByte((byte)networkPacketType.GetDomainName);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            // The domain name is decoded with the ANSI code page and trimmed. It is left unchanged
            // on failure.
            domainName = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return status;
        }

        /// <summary>
        /// Gets the DNS IP address.
        /// </summary>
        /// <param name="address">The DNS IP address.</param>
        /// <returns>Zero if successful, non-zero if not.</returns>
        public virtual int GetDNSIPAddress(ref byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)networkSubCmd);
            cmd.WriteByte((byte)networkPacketType.GetDNSIPAddress);
            // The array is preset to four zero bytes, so a failed read yields 0.0.0.0.
            address = new byte[4];
            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            Array.Copy(cmd.ReceivedData, address, 4);
            return status;
        }

        /// <summary>
        /// Gets the DNS configuration state.
        /// </summary>
        /// <param name="dnsConfig">The DNS configuration state.</param>
        /// <returns>Zero if successful, non-zero if not.</returns>
        public virtual int GetDNSConfiguration(ref ushort dnsConfig)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)networkSubCmd);
            cmd.WriteByte((byte)networkPacketType.GetDNSConfigState);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            // The configuration state is the first 16-bit value of the reply. The ref value is
            // unchanged when the call fails.
            dnsConfig = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }

        /// <summary>
        /// Gets the contents of the tuning log.
        /// </summary>
        /// <param name="entries">The contents of the tuning log.</param>
        /// <returns>Zero if successful, non-zero if not.</returns>
        public virtual int GetTuningLogContents(ref List<TuningLogEntry> entries)
        {
            // The list is cleared before the first request. If the call fails, the caller gets
            // only the entries read so far, never the previous contents.
            entries.Clear();
            int status = 0;
            // Every line is fetched with its own bus command. A failed line returns at once,
            // leaving the entries already added from earlier lines in the list.
            for (ushort line = 0; line < 64; ++line) // 64 lines in tuning log returned from the device
            {
                AEBusCmdData cmd = new AEBusCmdData((byte)systemSubCmd);
                cmd.SubCommand = tuningLogSubCmd;
                cmd.WriteUShort(line);
                status = Comm.Execute(cmd, true);
                if (status != 0)
                {
                    return status;
                }

                // 8 entries per line (referred to as a line_type internally, but we'll call it entry for consistency)
                for (int byteCounter = 0; byteCounter < 128; byteCounter += 16)
                {
                    // Each 128-byte line holds 8 records of 16 bytes: width (uint, bytes 0..3),
                    // position (uint, 4..7), S11 magnitude (int, 8..11) and temperature (int,
                    // 12..15). For example, the record at byteCounter 32 reads width from bytes
                    // 32..35.
                    uint width = BitConverter.ToUInt32(cmd.ReceivedData, byteCounter);
                    uint position = BitConverter.ToUInt32(cmd.ReceivedData, byteCounter + 4);

                    // If both are 0, there is no data
                    if (width == 0 && position == 0)
                    {
                        return status;
                    }

                    // S11 magnitude and temperature are signed, so negative dB and sub-zero
                    // readings survive. For example, a raw value of -1250 becomes -12.5 dB, and
                    // 2345 becomes 23.45 °C.
                    float S11Mag = BitConverter.ToInt32(cmd.ReceivedData, byteCounter + 8) / 100f;  // Divide by 100 to get from hundredths of dB to dB
                    float TempC = BitConverter.ToInt32(cmd.ReceivedData, byteCounter + 12) / 100f;  // Divide by 100 to get from hundreths of a degree C to degrees C
                    entries.Add(new TuningLogEntry(width, position, S11Mag, TempC));
                }
            }

            return status;
        }

        /// <summary>
        /// Gets the contents of the tuning log for the specified state.
        /// </summary>
        /// <param name="state">State for which to return the tuning log.</param>
        /// <param name="entries">The contents of the tuning log.</param>
        /// <returns>Zero if successful, non-zero if not.</returns>
        public virtual int GetTuningLogContents(ushort state, ref List<TuningLogEntry> entries)
        {
            // The list is cleared up front, the same as in the stateless overload. On a failed
            // line, the list keeps whatever entries were collected before it.
            entries.Clear();
            int status = 0;
            for (ushort line = 0; line < 64; ++line)  // 64 lines in tuning log returned from the device
            {
                AEBusCmdData cmd = new AEBusCmdData((byte)systemSubCmd);
                cmd.SubCommand = tuningLogSubCmd;
                cmd.WriteUShort(line);
                // The state follows the line number in the request. Apart from that, the reply
                // layout and the end-of-data rule match the stateless overload.
                cmd.WriteUShort(state);
                status = Comm.Execute(cmd, true);
                if (status != 0)
                {
                    return status;
                }

                // 8 tuning log entries per line
                for (int byteCounter = 0; byteCounter < 128; byteCounter += 16)
                {
                    uint width = BitConverter.ToUInt32(cmd.ReceivedData, byteCounter);
                    uint position = BitConverter.ToUInt32(cmd.ReceivedData, byteCounter + 4);

                    // If both are 0, there is no data
                    if (width == 0 && position == 0)
                    {
                        return status;
                    }

                    float S11Mag = BitConverter.ToInt32(cmd.ReceivedData, byteCounter + 8) / 100f;  // Divide by 100 to get from hundredths of dB to dB
                    float TempC = BitConverter.ToInt32(cmd.ReceivedData, byteCounter + 12) / 100f;  // Divide by 100 to get from hundreths of a degree C to degrees C
                    entries.Add(new TuningLogEntry(width, position, S11Mag, TempC));
                }
            }

            return status;
        }

        /// <summary>
        /// Gets the statistics for the performance monitor.
        /// </summary>
        /// <param name="statistics">The performance monitor statistics.</param>
        /// <returns>Zero if successful, non-zero if not.</returns>
        public virtual int GetPerformanceMonitorStatistics(ref uint[] statistics)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)systemSubCmd);
            cmd.SubCommand = perfMonitorSubCmd;
            // One DisplayAll request returns every statistic at once, and its count is implied by
            // the reply length.
            cmd.WriteUShort((ushort)perfMonitorPacketType.DisplayAll);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            // The reply holds one 32-bit value per 4 bytes, so the caller's array is replaced only
            // when it has fewer slots than ReceivedDataLength / 4. A larger array is kept and only
            // its leading slots are overwritten, so any trailing slots keep their old values.
            if (statistics.Length < (cmd.ReceivedDataLength / 4))
            {
                statistics = new uint[cmd.ReceivedDataLength];
            }

            // Note we've already validated that there are enough items in the passed in buffer.
            for (int byteCounter = 0; byteCounter < cmd.ReceivedDataLength; byteCounter += 4)
            {
                // byteCounter / 4 maps each 4-byte group to its slot. For example, bytes 8..11 go
                // to statistics[2]. If ReceivedDataLength is not a multiple of 4, the last group
                // reads past the valid length into the receive buffer.
                statistics[byteCounter / 4] = BitConverter.ToUInt32(cmd.ReceivedData, byteCounter);
            }

            return status;
        }

        /// <summary>
        /// Reads an address and offset value from SDRam
        /// </summary>
        /// <param name="address">SDRam address to read</param>
        /// <param name="offset">SDRam offset to read</param>
        /// <param name="value">Value stored within SDRam</param>
        /// <returns></returns>
        public virtual int GetMemoryAddressValue(uint address, ushort offset, ref ushort value)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)systemSubCmd);
            cmd.SubCommand = systemDisplayMemoryAddressValueSubCmd;
            //State, array, address, offset, value
            cmd.WriteUShort(0);
            // The array field is always zero here. Only the state, address and offset vary between
            // calls.
            cmd.WriteUInt(0);
            cmd.WriteUInt(address);
            cmd.WriteUShort(offset);
            cmd.WriteUShort(0);
            // The request follows the layout noted above: state, array, address, offset and value.
            // The array and value fields are always sent as zero, and the reply's first two bytes
            // carry the 16-bit value.
            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            // Only the first 16-bit word of the reply is used as the memory value.
            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }

        /// <summary>
        /// Reads an address and offset value from SDRam
        /// </summary>
        /// <param name="state">State to read from</param>
        /// <param name="address">SDRam address to read</param>
        /// <param name="offset">SDRam offset to read</param>
        /// <param name="value">Value stored within SDRam</param>
        /// <returns></returns>
        public virtual int GetMemoryAddressValue(ushort state, uint address, ushort offset, ref ushort value)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)systemSubCmd);
            cmd.SubCommand = systemDisplayMemoryAddressValueSubCmd;
            //State, array, address, offset, value
            cmd.WriteUShort(state);
            // This is the same request as the stateless overload, except that the caller's state
            // replaces the zero in the first field.
            cmd.WriteUInt(0);
            cmd.WriteUInt(address);
            cmd.WriteUShort(offset);
            cmd.WriteUShort(0);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            // This decodes the same way as the stateless overload, taking the first reply word.
            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }

        /// <summary>
        /// Gets the air flow of the device.
        /// </summary>
        /// <param name="airFlow">The air flow.</param>
        /// <returns>Zero if successful, non-zero if not.</returns>
        public virtual int GetAirFlow(ref float airFlow)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)systemSubCmd);
            cmd.SubCommand = systemGetAirFlowSubCmd;
            // A single zero word is sent as the request payload, and the reply carries the
            // reading.
            cmd.WriteUShort(0);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            // The air flow arrives as an unsigned 16-bit count and is widened to float without
            // scaling. For example, a raw 250 comes back as 250.0.
            airFlow = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }

        /// <summary>
        /// Gets the AC line voltages.
        /// </summary>
        /// <param name="phase1">Phase 1 AC line voltage</param>
        /// <param name="phase2">Phase 2 AC line voltage</param>
        /// <param name="phase3">Phase 3 AC line voltage</param>
        /// <returns>Zero if successful, non-zero if not.</returns>
        public virtual int GetACLineVoltages(ref ushort phase1, ref ushort phase2, ref ushort phase3)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)systemSubCmd);
            cmd.SubCommand = systemGetACLineVoltages;
            // A zero word is the only payload, and all three phases come back in one reply.
            cmd.WriteUShort(0);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
            {
                return status;
            }

            // The three phase voltages arrive as consecutive 16-bit values at offsets 0, 2 and 4,
            // in phase order.
            phase1 = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            phase2 = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            phase3 = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            return status;
        }

        /// <summary>
        /// Gets the user card PSync input's gain and offset parameters.
        /// </summary>
        /// <param name="source">Which PSync Input to get gain and offset for.</param>
        /// <param name="gain">Setpoint gain.</param>
        /// <param name="offset">Setpoint offset.</param>
        /// <returns>Zero if successful, non-zero if not.</returns>
        public virtual int GetUserCardSetpointInputGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)systemSubCmd);
            cmd.SubCommand = systemGetUserCardGainOffsets;
            // The setpoint calibration is selected by the source word alone. No other payload is
            // sent.
            cmd.WriteUShort(source);  //Setpoint uses source
            int status = Comm.Execute(cmd, true);

            if (status != 0)
            {
                return status;
            }

            // Gain and offset are signed 16-bit values at offsets 0 and 2, so negative calibration
            // values come back unchanged.
            gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

            return status;
        }

        /// <summary>
        /// Gets the user card forward power gain and offset parameters.
        /// </summary>
        /// <param name="source">Source to use (forward, reverse, or delivered and local or remote).</param>
        /// <param name="gain">Setpoint gain.</param>
        /// <param name="offset">Setpoint offset.</param>
        /// <returns>Zero if successful, non-zero if not.</returns>
        public virtual int GetUserCardForwardPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)systemSubCmd);
            cmd.SubCommand = 13;
            // The source word selects which readback's calibration is returned. The device echoes
            // no source, so the caller must track which source was asked for.
            cmd.WriteUShort(source);
            int status = Comm.Execute(cmd, true);

            if (status != 0)
            {
                return status;
            }

            // This reply has the same layout as the setpoint input: signed gain at offset 0 and
            // signed offset at offset 2.
            gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

            return status;
        }
    }
}
