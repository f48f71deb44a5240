/*
 * Reads generator settings and status over the AE bus. This covers arc-management parameters,
 * network and DNS settings, configuration revisions, fault and warning texts, the tuning log,
 * debug counters and memory, CEX readings and user-card calibration. Each getter that talks to the
 * device builds an AEBusCmdData from a Command byte and adds an ExecuteType byte or SubCommand
 * plus any arguments. It then runs the request through Comm.Execute and decodes ReceivedData only
 * when the status is ErrorCode.FormComplete; any other status is returned unchanged. The fault and
 * warning getters keep texts in the faultDescriptions and warningDescriptions caches, the tuning
 * log getters page through the log until a zero record or the last page, and the nested enums hold
 * the byte codes and PHY bit layout these methods use.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Net.Sockets;

using System.Diagnostics;

using System.Text;

using System.Windows.Forms;

using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.ConfigFile;

using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;

namespace VFP.Devices
{
    internal partial class Device_7434763_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, IRealTimeClock, IRecipeOperation, IEditRecipeDualPulsingFinalOutputFreqDutyDefault, IEditRecipeDualPulsingFinalOutputFreqDuty, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IExtendedPINReadOnly, IArcConfiguration, IArcConfigurationCustom, IArcStatus, ICexControl, IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParametersOutputDelaysFormat2, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsingOffState, IFrequencyEdgeRampingDualPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelDecoupledMinMaxPulsing, IGammaThresholdModeMultiLevelPulsing, IGammaThresholdMultiLevelPulsing, IFrequencySkip, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersMultiLevelPulsing, IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IFrequencyTuningMaxTimeMLP, IModelBasedMultiLevelPulsingSecondState, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, ITuningDelayEvent, IUserReadbackFilterConfig, IUserCardLowScale, IDualPulsingParamConsolidated, ISetpointChangeMaskTime, IUnlockedFaultLatchState, IIMDControl, IDeviceConfig, ISyncTech, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ, IPINEdit, IExtendedPINEdit, ITemporaryPINEdit, IExtendedTemporaryPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInputUnsignedGain, IUserCardDCBiasInputUnsignedGain, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor, IRegisterEditorDualPulsing, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IBuckLEM, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun
    {
        #region ISerialPort

        #region Set

        #endregion

        #region Get



        #endregion

        #endregion

        #region INetwork

        #region Set

        #endregion

        #region Get

        // Asks the ConfigFile command for the GetConfigFile2 revision and returns the bus status.
        // revisionNum is written only when that status is ErrorCode.FormComplete, so on failure
        // the caller's string stays as it was passed in.
        public virtual int GetConfigFile2RevisionNumber(ref string revisionNum)
        {
            // The request is this command byte plus the execute-type byte written next. The
            // ConfigFile value is shared by the two com-card revision getters below, which differ
            // only in that second byte.
            AECommLibrary.AEBusCmdData ComData = new AECommLibrary.AEBusCmdData((byte)Command.ConfigFile);

            ComData.WriteByte((byte)ExecuteType.GetConfigFile2);
            // Execute sends the request and fills ComData.ReceivedData and ReceivedDataLength with
            // the reply. Its int result is passed straight back to the caller on any value other
            // than FormComplete.
            int status = Comm.Execute(ComData, true);

            if (status != (int)ErrorCode.FormComplete)
                return status;
            // The whole reply, ReceivedDataLength bytes from offset 0, is decoded with
            // Encoding.Default and trimmed of leading and trailing whitespace. The copy through
            // ToCharArray yields the same characters.
            revisionNum = new string(System.Text.Encoding.Default.GetString(ComData.ReceivedData, 0, ComData.ReceivedDataLength).ToCharArray()).Trim();
            return status;

        }

        // Same request and decoding as GetConfigFile2RevisionNumber but with the GetComCardConfig1
        // execute type, so the two share the ConfigFile command byte and differ only in the
        // payload.
        public virtual int GetComCardConfig1RevisionNum(ref string revisionNum)
        {
            AECommLibrary.AEBusCmdData ComData = new AECommLibrary.AEBusCmdData((byte)Command.ConfigFile);

            ComData.WriteByte((byte)ExecuteType.GetComCardConfig1);
            int status = Comm.Execute(ComData, true);

            if (status != (int)ErrorCode.FormComplete)
                return status;
            revisionNum = new string(System.Text.Encoding.Default.GetString(ComData.ReceivedData, 0, ComData.ReceivedDataLength).ToCharArray()).Trim();
            return status;

        }

        // Third revision read on the ConfigFile command, using GetComCardConfig2. An unsuccessful
        // status again leaves revisionNum untouched.
        public virtual int GetComCardConfig2RevisionNum(ref string revisionNum)
        {
            AECommLibrary.AEBusCmdData ComData = new AECommLibrary.AEBusCmdData((byte)Command.ConfigFile);

            ComData.WriteByte((byte)ExecuteType.GetComCardConfig2);
            int status = Comm.Execute(ComData, true);

            if (status != (int)ErrorCode.FormComplete)
                return status;
            revisionNum = new string(System.Text.Encoding.Default.GetString(ComData.ReceivedData, 0, ComData.ReceivedDataLength).ToCharArray()).Trim();
            return status;

        }

        // Reads a 32-bit count through the IOCard2Executes command. The out parameter is zeroed
        // first because C# requires it to be assigned before any return, so a caller that sees a
        // failing status also sees events equal to 0.
        public virtual int GetArcEventsPerRun(out uint events)
        {
            events = 0;
            AECommLibrary.AEBusCmdData ComData = new AECommLibrary.AEBusCmdData((byte)Command.IOCard2Executes);

            // The payload is a single byte, the GetARCEventsPerRun execute type (1). Every ARC
            // getter in this group sends only its own execute-type byte.
            ComData.WriteByte((byte)ExecuteType.GetARCEventsPerRun);

            int status = Comm.Execute(ComData, true);

            if (status != (int)ErrorCode.FormComplete)
                return status;

            // The first four reply bytes become the count in host byte order. For example, on a
            // little-endian machine the bytes 10 27 00 00 (hex) give 10000. Bytes after offset 3
            // are ignored.
            events = BitConverter.ToUInt32(ComData.ReceivedData, 0);

            return status;
        }

        // Same pattern as GetArcEventsPerRun with execute type GetARCEventsPerSecond; events is 0
        // whenever the status is not FormComplete.
        public virtual int GetArcEventsPerSecond(out uint events)
        {
            events = 0;

            AECommLibrary.AEBusCmdData ComData = new AECommLibrary.AEBusCmdData((byte)Command.IOCard2Executes);
            ComData.WriteByte((byte)ExecuteType.GetARCEventsPerSecond);

            int status = Comm.Execute(ComData, true);

            if (status != (int)ErrorCode.FormComplete)
                return status;

            events = BitConverter.ToUInt32(ComData.ReceivedData, 0);

            return status;
        }

        // Reads a 16-bit value through IOCard2Executes. time is preset to 0 so a failed exchange
        // reports 0 alongside the error status.
        public virtual int GetArcSuppressionTime(out ushort time)
        {
            time = 0;

            AECommLibrary.AEBusCmdData ComData = new AECommLibrary.AEBusCmdData((byte)Command.IOCard2Executes);

            ComData.WriteByte((byte)ExecuteType.GetARCSuppressionTime);

            int status = Comm.Execute(ComData, true);

            if (status != (int)ErrorCode.FormComplete)
                return status;

            // Only the first two reply bytes are used; for example, the bytes F4 01 decode to 500
            // on a little-endian host.
            time = BitConverter.ToUInt16(ComData.ReceivedData, 0);

            return status;
        }

        // Reports the mode as a raw ushort exactly as the device returned it; no mapping to named
        // modes happens here.
        public virtual int GetArcReflectedPowerDetectionMode(out ushort mode)
        {
            mode = 0;

            AECommLibrary.AEBusCmdData ComData = new AECommLibrary.AEBusCmdData((byte)Command.IOCard2Executes);

            ComData.WriteByte((byte)ExecuteType.GetARCReflectedPowerMode);

            int status = Comm.Execute(ComData, true);

            if (status != (int)ErrorCode.FormComplete)
                return status;

            mode = BitConverter.ToUInt16(ComData.ReceivedData, 0);

            return status;
        }


        // Same 16-bit read, with the GetARCExternalInputMode execute type (5); mode stays 0 on
        // failure.
        public virtual int GetArcExternalInputMode(out ushort mode)
        {
            mode = 0;

            AECommLibrary.AEBusCmdData ComData = new AECommLibrary.AEBusCmdData((byte)Command.IOCard2Executes);

            ComData.WriteByte((byte)ExecuteType.GetARCExternalInputMode);

            int status = Comm.Execute(ComData, true);

            if (status != (int)ErrorCode.FormComplete)
                return status;

            mode = BitConverter.ToUInt16(ComData.ReceivedData, 0);

            return status;
        }

        // Same 16-bit read with GetARCRFPowerLatchState (6); the state is passed through without
        // interpretation.
        public virtual int GetArcRFPowerLatchState(out ushort state)
        {
            state = 0;

            AECommLibrary.AEBusCmdData ComData = new AECommLibrary.AEBusCmdData((byte)Command.IOCard2Executes);

            ComData.WriteByte((byte)ExecuteType.GetARCRFPowerLatchState);

            int status = Comm.Execute(ComData, true);

            if (status != (int)ErrorCode.FormComplete)
                return status;

            state = BitConverter.ToUInt16(ComData.ReceivedData, 0);

            return status;
        }

        // Same 16-bit read with GetARCOutputSignalControl (7), returned as the raw device value.
        public virtual int GetArcOutputSignalControl(out ushort mode)
        {
            mode = 0;

            AECommLibrary.AEBusCmdData ComData = new AECommLibrary.AEBusCmdData((byte)Command.IOCard2Executes);

            ComData.WriteByte((byte)ExecuteType.GetARCOutputSignalControl);

            int status = Comm.Execute(ComData, true);

            if (status != (int)ErrorCode.FormComplete)
                return status;

            mode = BitConverter.ToUInt16(ComData.ReceivedData, 0);

            return status;
        }

        // Same 16-bit read with GetARCInitialDelayTime (8). The value is returned in whatever
        // units the device uses, with no scaling applied.
        public virtual int GetArcInitialDelayTime(out ushort time)
        {
            time = 0;

            AECommLibrary.AEBusCmdData ComData = new AECommLibrary.AEBusCmdData((byte)Command.IOCard2Executes);

            ComData.WriteByte((byte)ExecuteType.GetARCInitialDelayTime);

            int status = Comm.Execute(ComData, true);

            if (status != (int)ErrorCode.FormComplete)
                return status;

            time = BitConverter.ToUInt16(ComData.ReceivedData, 0);

            return status;
        }

        // Same 16-bit read with GetARCSetpointDelayTime (9), also unscaled.
        public virtual int GetArcSetpointDelayTime(out ushort time)
        {
            time = 0;

            AECommLibrary.AEBusCmdData ComData = new AECommLibrary.AEBusCmdData((byte)Command.IOCard2Executes);

            ComData.WriteByte((byte)ExecuteType.GetARCSetpointDelayTime);

            int status = Comm.Execute(ComData, true);

            if (status != (int)ErrorCode.FormComplete)
                return status;

            time = BitConverter.ToUInt16(ComData.ReceivedData, 0);

            return status;
        }

        // Same 16-bit read with GetARCNumberOfAttempts (0x0A).
        public virtual int GetArcNumberOfAttempts(out ushort attempts)
        {
            attempts = 0;

            AECommLibrary.AEBusCmdData ComData = new AECommLibrary.AEBusCmdData((byte)Command.IOCard2Executes);

            ComData.WriteByte((byte)ExecuteType.GetARCNumberOfAttempts);

            int status = Comm.Execute(ComData, true);

            if (status != (int)ErrorCode.FormComplete)
                return status;

            attempts = BitConverter.ToUInt16(ComData.ReceivedData, 0);

            return status;
        }

        // Same 16-bit read with GetARCReflectionCoefficientWindow (0x0B).
        public virtual int GetArcReflectionCoefficientWindow(out ushort window)
        {
            window = 0;

            AECommLibrary.AEBusCmdData ComData = new AECommLibrary.AEBusCmdData((byte)Command.IOCard2Executes);

            ComData.WriteByte((byte)ExecuteType.GetARCReflectionCoefficientWindow);

            int status = Comm.Execute(ComData, true);

            if (status != (int)ErrorCode.FormComplete)
                return status;

            window = BitConverter.ToUInt16(ComData.ReceivedData, 0);

            return status;
        }

        // Like GetArcEventsPerRun, this count is read as four bytes into a uint, unlike the ushort
        // settings around it. It uses execute type GetCumulativeARCEvents (0x0C).
        public virtual int GetCumulativeArcEvents(out uint events)
        {
            events = 0;

            AECommLibrary.AEBusCmdData ComData = new AECommLibrary.AEBusCmdData((byte)Command.IOCard2Executes);

            ComData.WriteByte((byte)ExecuteType.GetCumulativeARCEvents);

            int status = Comm.Execute(ComData, true);

            if (status != (int)ErrorCode.FormComplete)
                return status;

            events = BitConverter.ToUInt32(ComData.ReceivedData, 0);

            return status;
        }


        // Same 16-bit read with GetARCGammaDetectionMode (0x0D).
        public virtual int GetArcGammaDetectionMode(out ushort mode)
        {
            mode = 0;

            AECommLibrary.AEBusCmdData ComData = new AECommLibrary.AEBusCmdData((byte)Command.IOCard2Executes);

            ComData.WriteByte((byte)ExecuteType.GetARCGammaDetectionMode);

            int status = Comm.Execute(ComData, true);

            if (status != (int)ErrorCode.FormComplete)
                return status;

            mode = BitConverter.ToUInt16(ComData.ReceivedData, 0);

            return status;
        }

        // Same 16-bit read with GetARCReflectedPowerThreshold (0x0E), returned unscaled.
        public virtual int GetArcReflectedPowerThreshold(out ushort threshold)
        {
            threshold = 0;

            AECommLibrary.AEBusCmdData ComData = new AECommLibrary.AEBusCmdData((byte)Command.IOCard2Executes);

            ComData.WriteByte((byte)ExecuteType.GetARCReflectedPowerThreshold);

            int status = Comm.Execute(ComData, true);

            if (status != (int)ErrorCode.FormComplete)
                return status;

            threshold = BitConverter.ToUInt16(ComData.ReceivedData, 0);

            return status;
        }

        // Same 16-bit read using the execute type as it is named in the enum,
        // GetARCReflectedTheresholdDelay (0x0F).
        public virtual int GetArcReflectedThresholdDelay(out ushort delay)
        {
            delay = 0;

            AECommLibrary.AEBusCmdData ComData = new AECommLibrary.AEBusCmdData((byte)Command.IOCard2Executes);

            ComData.WriteByte((byte)ExecuteType.GetARCReflectedTheresholdDelay);

            int status = Comm.Execute(ComData, true);

            if (status != (int)ErrorCode.FormComplete)
                return status;

            delay = BitConverter.ToUInt16(ComData.ReceivedData, 0);

            return status;
        }

        // Same 16-bit read with GetARCLowReflectedPowerThreshold (0x11); the ARC execute types
        // skip 0x10 and resume here.
        public virtual int GetArcLowReflectedPowerThreshold(out ushort threshold)
        {
            threshold = 0;

            AECommLibrary.AEBusCmdData ComData = new AECommLibrary.AEBusCmdData((byte)Command.IOCard2Executes);

            ComData.WriteByte((byte)ExecuteType.GetARCLowReflectedPowerThreshold);

            int status = Comm.Execute(ComData, true);

            if (status != (int)ErrorCode.FormComplete)
                return status;

            threshold = BitConverter.ToUInt16(ComData.ReceivedData, 0);

            return status;
        }

        // Same 16-bit read with GetARCLowReflectedThresholdDelay (0x12).
        public virtual int GetArcLowReflectedThresholdDelay(out ushort delay)
        {
            delay = 0;

            AECommLibrary.AEBusCmdData ComData = new AECommLibrary.AEBusCmdData((byte)Command.IOCard2Executes);

            ComData.WriteByte((byte)ExecuteType.GetARCLowReflectedThresholdDelay);

            int status = Comm.Execute(ComData, true);

            if (status != (int)ErrorCode.FormComplete)
                return status;

            delay = BitConverter.ToUInt16(ComData.ReceivedData, 0);

            return status;
        }

        // Same 16-bit read with GetARCSuppressionSetpoint (0x13).
        public virtual int GetArcSuppressionSetpoint(out ushort setpoint)
        {
            setpoint = 0;

            AECommLibrary.AEBusCmdData ComData = new AECommLibrary.AEBusCmdData((byte)Command.IOCard2Executes);

            ComData.WriteByte((byte)ExecuteType.GetARCSuppressionSetpoint);

            int status = Comm.Execute(ComData, true);

            if (status != (int)ErrorCode.FormComplete)
                return status;

            setpoint = BitConverter.ToUInt16(ComData.ReceivedData, 0);

            return status;
        }

        // The dwell time is requested with the GetARCSuppressionRearcTime execute type (0x14);
        // ExecuteType has no member named for dwell time.
        public virtual int GetArcSuppressionDwellTime(out ushort time)
        {
            time = 0;

            AECommLibrary.AEBusCmdData ComData = new AECommLibrary.AEBusCmdData((byte)Command.IOCard2Executes);

            ComData.WriteByte((byte)ExecuteType.GetARCSuppressionRearcTime);

            int status = Comm.Execute(ComData, true);

            if (status != (int)ErrorCode.FormComplete)
                return status;

            time = BitConverter.ToUInt16(ComData.ReceivedData, 0);

            return status;
        }

        // Same 16-bit read with GetARCSuppressionRampTime (0x15), the highest ARC execute type
        // used here.
        public virtual int GetArcSuppressionRampTime(out ushort time)
        {
            time = 0;

            AECommLibrary.AEBusCmdData ComData = new AECommLibrary.AEBusCmdData((byte)Command.IOCard2Executes);

            ComData.WriteByte((byte)ExecuteType.GetARCSuppressionRampTime);

            int status = Comm.Execute(ComData, true);

            if (status != (int)ErrorCode.FormComplete)
                return status;

            time = BitConverter.ToUInt16(ComData.ReceivedData, 0);

            return status;
        }

        // Reads the IPv4 address as four raw bytes through the NetworkConfig command.
        public virtual int GetIPAddress(ref byte[] address)
        {
            AECommLibrary.AEBusCmdData ComData = new AECommLibrary.AEBusCmdData((byte)Command.NetworkConfig);
            ComData.WriteByte((byte)ExecuteType.GetIPAddress);

            // The caller's array is replaced before the exchange. Even on a failing status,
            // address then refers to a fresh four-byte array of zeros rather than the array passed
            // in.
            address = new byte[4];

            int status = Comm.Execute(ComData, true);

            if (status != (int)ErrorCode.FormComplete)
                return status;

            // Copies reply bytes 0 to 3 in received order: the first reply byte lands in
            // address[0], the second in address[1], and so on.
            Array.Copy(ComData.ReceivedData, address, 4);

            return status;
        }

        // Same shape as GetIPAddress with execute type GetDefaultGateway (0x01), including the
        // zeroed array on failure.
        public virtual int GetDefaultGateway(ref byte[] address)
        {
            AECommLibrary.AEBusCmdData ComData = new AECommLibrary.AEBusCmdData((byte)Command.NetworkConfig);
            ComData.WriteByte((byte)ExecuteType.GetDefaultGateway);

            address = new byte[4];
            int status = Comm.Execute(ComData, true);

            if (status != (int)ErrorCode.FormComplete)
                return status;

            Array.Copy(ComData.ReceivedData, address, 4);

            return status;
        }

        // Same shape as GetIPAddress with GetSubnetMask (0x02).
        public virtual int GetSubnetMask(ref byte[] address)
        {
            AECommLibrary.AEBusCmdData ComData = new AECommLibrary.AEBusCmdData((byte)Command.NetworkConfig);
            ComData.WriteByte((byte)ExecuteType.GetSubnetMask);

            address = new byte[4];
            int status = Comm.Execute(ComData, true);

            if (status != (int)ErrorCode.FormComplete)
                return status;

            Array.Copy(ComData.ReceivedData, address, 4);

            return status;
        }
        // The MAC read uses six bytes instead of four; macID is likewise replaced with a zeroed
        // six-byte array before the exchange.
        public virtual int GetMACID(ref byte[] macID)
        {
            AECommLibrary.AEBusCmdData ComData = new AECommLibrary.AEBusCmdData((byte)Command.NetworkConfig);
            ComData.WriteByte((byte)ExecuteType.GetMACID);

            macID = new byte[6];
            int status = Comm.Execute(ComData, true);

            if (status != (int)ErrorCode.FormComplete)
                return status;

            Array.Copy(ComData.ReceivedData, macID, 6);

            return status;
        }

        // Decodes the single status byte returned for GetPHYStatus into separate flags and a
        // speed. Outputs are assigned only after a successful exchange, so on failure every ref
        // argument keeps its incoming value.
        public virtual int GetPHYStatus(ref bool readFail, ref bool autoNegotiateFail, ref bool linkDown,
            ref bool remoteFault, ref ushort linkSpeed, ref bool fullDuplex)
        {
            AECommLibrary.AEBusCmdData ComData = new AECommLibrary.AEBusCmdData((byte)Command.NetworkConfig);
            ComData.WriteByte((byte)ExecuteType.GetPHYStatus);

            int status = Comm.Execute(ComData, true);

            if (status != (int)ErrorCode.FormComplete)
                return status;

            // Bit layout used below: bits 0 to 3 are individual flags, bits 4 and 5 the speed
            // field, and bit 6 the duplex flag. For example, 0x54 gives linkDown true, linkSpeed
            // 100 and fullDuplex true, with the other flags false.
            byte phyRegister = ComData.ReceivedData[0];

            // Each flag masks one bit and compares it to the matching PhyStatus value, which
            // equals the mask, so the result is true exactly when that bit is set.
            readFail = (phyRegister & 0x01) == (byte)PhyStatus.ReadFailed;
            autoNegotiateFail = (phyRegister & 0x02) == (byte)PhyStatus.AutoNegotiateFailed;
            linkDown = (phyRegister & 0x04) == (byte)PhyStatus.LinkIsDown;
            remoteFault = (phyRegister & 0x08) == (byte)PhyStatus.RemoteFault;

            // Masking with 0x30 isolates the two speed bits so the result can be compared with the
            // PhyStatus speed codes.
            byte linkSpeedBits = (byte)(phyRegister & 0x30);

            // Only the codes 0x10 (100) and 0x00 (10) are mapped. For 0x20 or 0x30 neither branch
            // runs, and linkSpeed keeps the value the caller passed in.
            if (linkSpeedBits == (byte)PhyStatus.LinkSpeed100)
            {
                linkSpeed = 100;
            }
            else if (linkSpeedBits == (byte)PhyStatus.LinkSpeed10)
            {
                linkSpeed = 10;
            }

            fullDuplex = (phyRegister & 0x40) == (byte)PhyStatus.FullDuplex;

            return status;
        }

        // Reads the DHCP flag. enabled is set to false before the exchange, so a failing status
        // yields false.
        public virtual int GetDHCPEnabled(ref bool enabled)
        {
            int status;
            AECommLibrary.AEBusCmdData ComData = new AECommLibrary.AEBusCmdData((byte)Command.NetworkConfig);
            ComData.WriteByte((byte)ExecuteType.GetDHCPEnabled);

            enabled = false;
            status = Comm.Execute(ComData, true);

            if (status != (int)ErrorCode.FormComplete)
                return status;

            // BitConverter.ToBoolean treats any nonzero first byte as true and only 0 as false.
            enabled = BitConverter.ToBoolean(ComData.ReceivedData, 0);

            return status;
        }

        #endregion

        #endregion

        #region IFaultsWarnings

        #region Set

        #endregion

        #region Get

        // Returns a fault text, consulting the faultDescriptions cache before the bus. A cache hit
        // reports FormComplete without any exchange; a miss fetches the text and then stores it,
        // so each code costs at most one successful request.
        public virtual int GetFaultDescription(ushort faultCode, ref string faultDescription)
        {
            // Keys.Contains is the LINQ extension over the key collection; the indexer read on the
            // next line relies on this check having found the key.
            if (faultDescriptions.Keys.Contains(faultCode))
            {
                faultDescription = faultDescriptions[faultCode];
                return (int)ErrorCode.FormComplete;
            }

            int status;
            // The GetDescription command byte shares its value 0xCC with NetworkConfig, so the
            // payload's leading bytes select the description service.
            AECommLibrary.AEBusCmdData ComData = new AECommLibrary.AEBusCmdData((byte)Command.GetDescription);

            // The payload is four bytes: the GetDescription execute byte (0x5C), a kind byte, then
            // the fault code as a ushort. The kind byte is GetFaultMessage (1) here and
            // GetWarningMessage (2) in the warning getter.
            ComData.WriteByte((byte)ExecuteType.GetDescription);
            ComData.WriteByte((byte)ExecuteType.GetFaultMessage);
            ComData.WriteUShort(faultCode);
            status = Comm.Execute(ComData, true);

            if (status != (int)ErrorCode.FormComplete)
                return status;
            faultDescription = new string(Encoding.Default.GetString(ComData.ReceivedData, 0, ComData.ReceivedDataLength).ToCharArray()).Trim();
            // Only successful replies are cached. A failing status returns before this line,
            // leaving both the cache and faultDescription unchanged, so the next call retries.
            faultDescriptions[faultCode] = faultDescription;

            return status;
        }

        // Mirror of GetFaultDescription using the warningDescriptions cache and the
        // GetWarningMessage kind byte. Fault and warning codes are cached separately, so the same
        // number can map to different texts.
        public virtual int GetWarningDescription(ushort warningCode, ref string warningDescription)
        {
            if (warningDescriptions.Keys.Contains(warningCode))
            {
                warningDescription = warningDescriptions[warningCode];
                return (int)ErrorCode.FormComplete;
            }

            int status;
            AECommLibrary.AEBusCmdData ComData = new AECommLibrary.AEBusCmdData((byte)Command.GetDescription);

            ComData.WriteByte((byte)ExecuteType.GetDescription);
            ComData.WriteByte((byte)ExecuteType.GetWarningMessage);
            ComData.WriteUShort(warningCode);
            status = Comm.Execute(ComData, true);

            if (status != (int)ErrorCode.FormComplete)
                return status;
            warningDescription = new string(Encoding.Default.GetString(ComData.ReceivedData, 0, ComData.ReceivedDataLength).ToCharArray()).Trim();
            // Because the text is cached after decoding, a repeated call for this warningCode
            // returns the same trimmed text without a bus exchange.
            warningDescriptions[warningCode] = warningDescription;

            return status;
        }

        #endregion

        #endregion

        #region IDNSInformation

        #region Set

        #endregion

        #region Get

        // Reads the domain name as text through ExtendedDNSInformation; domainName changes only on
        // FormComplete.
        public virtual int GetDomainName(ref string domainName)
        {
            int status;
            AECommLibrary.AEBusCmdData ComData = new AECommLibrary.AEBusCmdData((byte)Command.ExtendedDNSInformation);

            ComData.WriteByte((byte)ExecuteType.GetDomainName);
            status = Comm.Execute(ComData, true);

            if (status != (int)ErrorCode.FormComplete)
                return status;
            // The reply is decoded and trimmed the same way as the revision strings, using all
            // ReceivedDataLength bytes.
            domainName = new string(Encoding.Default.GetString(ComData.ReceivedData, 0, ComData.ReceivedDataLength).ToCharArray()).Trim();

            return status;
        }

        // Reads four raw bytes like GetIPAddress, but requests them with GetDNSIPAddress (0xCA) on
        // the ExtendedDNSInformation command. address is replaced with a zeroed array before the
        // exchange.
        public virtual int GetDNSIPAddress(ref byte[] address)
        {
            AECommLibrary.AEBusCmdData ComData = new AECommLibrary.AEBusCmdData((byte)Command.ExtendedDNSInformation);
            ComData.WriteByte((byte)ExecuteType.GetDNSIPAddress);

            address = new byte[4];
            int status = Comm.Execute(ComData, true);

            if (status != (int)ErrorCode.FormComplete)
                return status;

            Array.Copy(ComData.ReceivedData, address, 4);

            return status;
        }

        // Returns the DNS configuration as a raw ushort from the first two reply bytes. Unlike the
        // ARC getters, dnsConfig is a ref parameter and keeps its incoming value on failure.
        public virtual int GetDNSConfiguration(ref ushort dnsConfig)
        {
            int status;
            AECommLibrary.AEBusCmdData ComData = new AECommLibrary.AEBusCmdData((byte)Command.ExtendedDNSInformation);
            ComData.WriteByte((byte)ExecuteType.GetDNSConfig);

            status = Comm.Execute(ComData, true);
            if (status != (int)ErrorCode.FormComplete)
                return status;

            dnsConfig = BitConverter.ToUInt16(ComData.ReceivedData, 0);

            return status;
        }

        #endregion

        #endregion

        #region ITuningLog

        #region Set

        #endregion

        #region Get

        // Reads the whole tuning log into entries, which must be a non-null list because it is
        // cleared first. Up to 64 pages are requested in order, each decoded as eight 16-byte
        // records, so at most 512 entries are returned.
        public virtual int GetTuningLogContents(ref List<TuningLogEntry> entries)
        {
            entries.Clear();

            // iterate through each page against the Tuning Log

            int status = 0;
            // The page index runs from 0 to 63. Each page needs its own AEBusCmdData because the
            // request payload is rebuilt with that index.
            for (ushort pageIndex = 0; pageIndex < 64; pageIndex++)
            {
                AECommLibrary.AEBusCmdData ComData = new AECommLibrary.AEBusCmdData((byte)Command.LogsManager);

                // This command sets SubCommand instead of writing the execute type as a payload
                // byte, so the page index is the only payload.
                ComData.SubCommand = (byte)ExecuteType.GetTuningLogEntry;
                ComData.WriteUShort(pageIndex);

                status = Comm.Execute(ComData, true);
                // A failure on any page returns that status immediately, leaving in entries
                // whatever earlier pages already added.
                if (status != (int)ErrorCode.FormComplete)
                    return status;

                // Each 16-byte record holds the pre-match frequency at offsets 0 to 3 and the
                // target frequency at 4 to 7. Phase sits at 8 to 11 and load impedance at 12 to
                // 15, both as signed hundredths.
                for (int i = 0; i < 128; i += 16)
                {
                    uint preMatchFrequency = BitConverter.ToUInt32(ComData.ReceivedData, i);
                    uint targetFrequency = BitConverter.ToUInt32(ComData.ReceivedData, i + 4);

                    // A record with both frequencies zero ends the log. The method returns there
                    // with FormComplete, skipping the rest of that page and all later pages.
                    if (preMatchFrequency == 0 && targetFrequency == 0)
                        return status;
                    else
                    {
                        // Signed hundredths are converted to float; for example, a raw -1234
                        // becomes -12.34 and 5000 becomes 50.00.
                        float preMatchPhase = ((int)BitConverter.ToInt32(ComData.ReceivedData, i + 8)) / 100f;
                        float preMatchLoadZ = ((int)BitConverter.ToInt32(ComData.ReceivedData, i + 12)) / 100f;

                        entries.Add(new TuningLogEntry(preMatchFrequency, targetFrequency, preMatchPhase, preMatchLoadZ));
                    }

                }
            }

            // Reached only when all 64 pages were full with no terminating record; 0 is returned
            // here rather than the last status.
            return 0;
        }

        // Same paging and record decoding as the parameterless overload, with the state appended
        // to each page request.
        public virtual int GetTuningLogContents(ushort state, ref List<TuningLogEntry> entries)
        {
            entries.Clear();

            // iterate through each page against the Tuning Log

            int status = 0;
            for (ushort pageIndex = 0; pageIndex < 64; pageIndex++)
            {
                AECommLibrary.AEBusCmdData ComData = new AECommLibrary.AEBusCmdData((byte)Command.LogsManager);

                ComData.SubCommand = (byte)ExecuteType.GetTuningLogEntry;
                ComData.WriteUShort(pageIndex);
                // The state ushort follows the page index, making the payload four bytes.
                ComData.WriteUShort(state);

                status = Comm.Execute(ComData, true);

                if (status != (int)ErrorCode.FormComplete)
                    return status;

                for (int i = 0; i < 128; i += 16)
                {
                    uint preMatchFrequency = BitConverter.ToUInt32(ComData.ReceivedData, i);
                    uint targetFrequency = BitConverter.ToUInt32(ComData.ReceivedData, i + 4);


                    // Same terminating rule as the other overload: a record with both frequencies
                    // zero ends the read for this state.
                    if (preMatchFrequency == 0 && targetFrequency == 0)
                        return status;
                    else
                    {
                        float preMatchPhase = ((int)BitConverter.ToInt32(ComData.ReceivedData, i + 8)) / 100f;
                        float preMatchLoadZ = ((int)BitConverter.ToInt32(ComData.ReceivedData, i + 12)) / 100f;

                        entries.Add(new TuningLogEntry(preMatchFrequency, targetFrequency, preMatchPhase, preMatchLoadZ));
                    }

                }
            }

            // Like the other overload, a run through all 64 pages without a terminating record
            // returns 0.
            return 0;

        }

        #endregion

        #endregion

        #region IPerformanceMonitorStatistics

        #region Set

        #endregion

        #region Get

        // Fetches performance counters through the Debug command with SubCommand
        // GetPerformanceMonitorStatistics and a ushort argument of 1. statistics must be non-null,
        // since its Length is read.
        public virtual int GetPerformanceMonitorStatistics(ref uint[] statistics)
        {
            AECommLibrary.AEBusCmdData ComData = new AECommLibrary.AEBusCmdData((byte)Command.Debug);
            ComData.SubCommand = (byte)ExecuteType.GetPerformanceMonitorStatistics;
            ComData.WriteUShort(1);
            int status = Comm.Execute(ComData, true);

            if (status != (int)ErrorCode.FormComplete)
                return status;

            // The reply holds ReceivedDataLength / 4 values. The caller's array is replaced only
            // when it is shorter than that, and the new array has ReceivedDataLength slots, so
            // slots past the count stay 0; for example, a 40-byte reply gives 10 values in a
            // 40-slot array.
            if (statistics.Length < (ComData.ReceivedDataLength / 4))
                statistics = new uint[ComData.ReceivedDataLength];

            // Stepping i by 4 and indexing with i / 4 puts reply bytes 4k to 4k+3 into
            // statistics[k]. A caller-supplied array that is already long enough keeps any values
            // past the count.
            for (int i = 0; i < ComData.ReceivedDataLength; i += 4)
                statistics[i / 4] = BitConverter.ToUInt32(ComData.ReceivedData, i);

            return status;
        }

        // Reads one 16-bit value from device memory; this request matches the overload below
        // called with state 0.
        public virtual int GetMemoryAddressValue(uint address, ushort offset, ref ushort value)
        {
            AECommLibrary.AEBusCmdData ComData = new AECommLibrary.AEBusCmdData((byte)Command.Debug);
            ComData.SubCommand = (byte)ExecuteType.GetMemoryAddressValue;
            // The payload is 14 bytes, in order: the state (0 here), a zero uint, the address, the
            // offset and a trailing zero ushort.
            ComData.WriteUShort(0);
            ComData.WriteUInt(0);
            ComData.WriteUInt(address);
            ComData.WriteUShort(offset);
            ComData.WriteUShort(0);
            int status = Comm.Execute(ComData, true);

            if (status != (int)ErrorCode.FormComplete)
                return status;

            // Only the first two reply bytes are used; value keeps its incoming contents if the
            // status is not FormComplete.
            value = BitConverter.ToUInt16(ComData.ReceivedData,0);

            return status;
        }

        // Same request as the overload above, but the caller's state is sent in the first field
        // instead of 0.
        public virtual int GetMemoryAddressValue(ushort state, uint address, ushort offset, ref ushort value)
        {
            AECommLibrary.AEBusCmdData ComData = new AECommLibrary.AEBusCmdData((byte)Command.Debug);
            ComData.SubCommand = (byte)ExecuteType.GetMemoryAddressValue;
            ComData.WriteUShort(state);
            ComData.WriteUInt(0);
            ComData.WriteUInt(address);
            ComData.WriteUShort(offset);
            ComData.WriteUShort(0);
            int status = Comm.Execute(ComData, true);

            if (status != (int)ErrorCode.FormComplete)
                return status;

            value = BitConverter.ToUInt16(ComData.ReceivedData,0);

            return status;
        }

        #endregion

        #endregion

        #region ICexControl

        #region Get

        // Reads air flow through CexGet with a zero ushort argument. The reply is a ushort widened
        // to float with no scaling, so the result is always a whole number.
        public virtual int GetAirFlow(ref float airFlow)
        {
            AECommLibrary.AEBusCmdData ComData = new AECommLibrary.AEBusCmdData((byte)Command.CexGet);
            ComData.SubCommand = (byte)ExecuteType.GetAirFlow;
            ComData.WriteUShort(0);
            int status = Comm.Execute(ComData, true);

            if (status != (int)ErrorCode.FormComplete)
                return status;

            // Read it from ComData buffer
            airFlow = BitConverter.ToUInt16(ComData.ReceivedData, 0);

            return status;
        }

        // Out: uint16 --> phase1, phase2, phase3

        public virtual int GetACLineVoltages(ref ushort phase1, ref ushort phase2, ref ushort phase3)
        {
            // Requests GetMotherboardAcRawVoltageFeedback and unpacks three consecutive ushorts at
            // offsets 0, 2 and 4. The values are raw and unscaled, and all three keep their
            // incoming values on failure.
            AECommLibrary.AEBusCmdData ComData = new AECommLibrary.AEBusCmdData((byte)Command.CexGet);
            ComData.SubCommand = (byte)ExecuteType.GetMotherboardAcRawVoltageFeedback;
            ComData.WriteUShort(0);
            int status = Comm.Execute(ComData, true);

            if (status != (int)ErrorCode.FormComplete)
                return status;

            phase1 = BitConverter.ToUInt16(ComData.ReceivedData, 0);
            phase2 = BitConverter.ToUInt16(ComData.ReceivedData, 2);
            phase3 = BitConverter.ToUInt16(ComData.ReceivedData, 4);

            return status;

        }

        #endregion

        #endregion

        #region IUserCardSetpointInputUnsignedGain

        #region Set

        #endregion

        #region Get

        // The source argument is sent as the only payload, and the reply's gain is read unsigned
        // from offset 0.
        public virtual int GetUserCardSetpointInputGainOffset(ushort source, ref ushort gain, ref short offset)
        {
            AECommLibrary.AEBusCmdData ComData = new AECommLibrary.AEBusCmdData((byte)Command.UserCardGet);
            ComData.SubCommand = (byte)ExecuteType.GetSetPointInputGainoffset;
            ComData.WriteUShort(source);
            int status = Comm.Execute(ComData, true);

            if (status != (int)ErrorCode.FormComplete)
                return status;

            // Read it from ComData buffer
            gain = BitConverter.ToUInt16(ComData.ReceivedData, 0);
            // The offset is signed, so the bytes FF FF read as -1 on a little-endian host, where
            // the unsigned gain would read 65535.
            offset = BitConverter.ToInt16(ComData.ReceivedData, 2);

            return status;
        }

        #endregion

        #endregion

        #region IUserCardForwardPowerDAC

        #region Set

        #endregion

        #region Get

        // Unlike the setpoint-input getter, both gain and offset are signed 16-bit values, taken
        // from offsets 0 and 2. They are requested with GetUserCardForwardPower for the given
        // source.
        public virtual int GetUserCardForwardPowerGainOffset(ushort source, ref short gain, ref short offset)
        {

            AECommLibrary.AEBusCmdData ComData = new AECommLibrary.AEBusCmdData((byte)Command.UserCardGet);
            ComData.SubCommand = (byte)ExecuteType.GetUserCardForwardPower;
            ComData.WriteUShort(source);
            int status = Comm.Execute(ComData, true);

            if (status != (int)ErrorCode.FormComplete)
                return status;

            gain = BitConverter.ToInt16(ComData.ReceivedData, 0);
            offset = BitConverter.ToInt16(ComData.ReceivedData, 2);



            return status;
        }
        // Command bytes that open each request. Several names share a value, 0xCC for
        // NetworkConfig, GetDescription and ExtendedDNSInformation and 0xCF for four others, which
        // C# allows; the request payload or SubCommand tells those services apart.
        public enum Command
        {
            NetworkConfig = 0xCC,
            IOCard2Executes = 0xC7,
            ConfigFile = 0xC6, 
            GetDescription = 0xCC,
            ExtendedDNSInformation = 0xCC,
            LogsManager = 0xCF,
            Debug = 0xCF,
            CexGet = 0xCF,
            UserCardGet = 0xCF,
        }

        // Second-level codes that have meaning only with their command, so values repeat across
        // groups. For example, 0x01 is GetDefaultGateway under NetworkConfig, GetFaultMessage
        // inside a description request and GetTuningLogEntry under LogsManager.
        public enum ExecuteType
        {
            /// <summary>
            /// The configuration revision types 0x10 to 0x12 overlap numerically with ARC types
            /// below, which works because they travel with a different command byte.
            /// </summary>
            GetConfigFile2 = 0x10,
            GetComCardConfig1 = 0x11,
            GetComCardConfig2 = 0x12,

            GetARCEventsPerRun = 1,
            GetARCEventsPerSecond = 2,
            GetARCSuppressionTime = 3,
            GetARCReflectedPowerMode = 4,
            GetARCExternalInputMode = 5,
            GetARCRFPowerLatchState = 6,
            GetARCOutputSignalControl = 7,
            GetARCInitialDelayTime = 8,
            GetARCSetpointDelayTime = 9,
            GetARCNumberOfAttempts = 0x0A,
            GetARCReflectionCoefficientWindow = 0x0B,
            GetCumulativeARCEvents = 0x0C,
            GetARCGammaDetectionMode = 0x0D,
            GetARCReflectedPowerThreshold = 0x0E,
            GetARCReflectedTheresholdDelay = 0x0F,
            GetARCLowReflectedPowerThreshold = 0x11,
            GetARCLowReflectedThresholdDelay = 0x12,
            GetARCSuppressionSetpoint = 0x13,
            GetARCSuppressionRearcTime = 0x14,
            GetARCSuppressionRampTime = 0x15,

            GetIPAddress = 0x00,
            GetDefaultGateway = 0x01,
            GetSubnetMask = 0x02,
            GetMACID = 0x03,
            GetPHYStatus = 0x04,
            GetDHCPEnabled = 0x08,

            /// <summary>
            /// GetDescription (0x5C) is written as the first payload byte of a description request,
            /// followed by GetFaultMessage or GetWarningMessage and the code.
            /// </summary>
            GetDescription = 0x5C,
            GetFaultMessage = 0x01,
            GetWarningMessage = 0x02,

            GetDomainName = 0xC8,
            GetDNSIPAddress = 0xCA,
            GetDNSConfig = 0xCB,

            /// <summary>
            /// These three are sent through SubCommand rather than as payload bytes, alongside the
            /// LogsManager or Debug command.
            /// </summary>
            GetTuningLogEntry = 0x01,
            GetPerformanceMonitorStatistics = 0x04,
            GetMemoryAddressValue = 0x05,

            GetSetPointInputGainoffset = 0x0C,
            GetUserCardForwardPower = 0x0D,
            
            GetAirFlow = 0x08,
            GetMotherboardAcRawVoltageFeedback = 0x09,
        }

        // Bit values in the PHY status byte. LinkSpeed10 and LinkSpeed100 are codes for the
        // two-bit field under mask 0x30 rather than single flags, so they are compared after
        // masking instead of being tested with a bitwise and.
        public enum PhyStatus
        {
            ReadFailed = 0x01,
            AutoNegotiateFailed = 0x02,
            LinkIsDown = 0x04,
            RemoteFault = 0x08,
            LinkSpeed10 = 0x00,
            LinkSpeed100 = 0x10,
            FullDuplex = 0x40
        }

        #endregion

        #endregion
    }
}
