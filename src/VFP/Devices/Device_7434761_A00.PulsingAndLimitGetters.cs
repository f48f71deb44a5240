/*
 * Reads ramping, tuning, frequency, setpoint, limit, pulsing, fan, DAC and ADC values from the
 * generator. Each getter builds one AEBusCmdData request from a command byte and an optional
 * selector, sends it with Comm.Execute, and decodes ReceivedData only when the call returns
 * AECommException.E_NONE. The status code is returned unchanged, so callers must check it before
 * trusting any output. Out parameters are zeroed before the call, while ref parameters keep the
 * caller's value on failure. Five getters also copy a successful result into a device member
 * (MaxPower, ReflectedPowerLimit, MaxExternalLimit, PulseMasterSlaveMode, PulseArcMode), so other
 * code reading those members sees the last successful read.
 */
using System;
using AECommLibrary;

namespace VFP.Devices
{
    using Forms.Main;
    using Forms.Main.Input;
    using Forms.Main.Readout;
    using Forms.Main.Info;
    using Forms.Configuration;
    using Forms.Configuration.SerialPort;
    using Forms.Configuration.Network;
    using Forms.Configuration.Watchdog;
    using Forms.Configuration.Limits;
    using Forms.Configuration.SetpointRamping;
    using Forms.Configuration.RTC;
    using Forms.Configuration.Recipe;
    using Forms.Configuration.PIN;
    using Forms.Configuration.ArcManagement;
    using Forms.Configuration.CEX;
    using Forms.Configuration.IMD;
    using Forms.Configuration.CurrentRegulationMode;
    using Forms.Configuration.SpecialAlgorithms;
    using Forms.Configuration.Pulsing;
    using Forms.Configuration.Frequency;
    using Forms.Configuration.UserCard;
    using Forms.Configuration.DualPulsing;
    using Forms.Configuration.General;
    using Forms.Configuration.ConfigFile;
    using Forms.Configuration.SyncTech;
    using Forms.SmithChart;
    using Forms.Logging;
    using Forms.Monitor;
    using Forms.Statistics;
    using Forms.FastDAQ;
    using Forms.Technical.PIN;
    using Forms.Technical.ControlLoop;
    using Forms.Technical.SPIBusADCData;
    using Forms.Technical.Measurement;
    using Forms.Technical.UserCard;
    using Forms.Technical.Thermistor;
    using Forms.Technical.DMA;
    using Forms.Technical.MaskedFaults;
    using Forms.Technical.PerformanceMonitor;
    using Forms.Technical.Fan;
    using Forms.Technical.LEDPanel;
    using Forms.Technical.DCSection;
    using Forms.Technical.CEX;
    using Forms.Technical.DCFaultLog;
    using Forms.EEPROM;
    using Forms.SweepLog;
    using Forms.ResetStatistics;
    using Forms.DataLogging;
    using Forms.ConfigFileEditor;
    using Forms.EasyButton;
    using Forms.AutoRun;

    internal partial class Device_7434761_A00 : AEDevice,
        IPowerOnOff,
        IPhaseAngleMode,
        IFrequencyReadoutSingleDualPulsing,
        IPhaseReadoutSingleDualPulsingTuningPlane,
        IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation164,
        IPowerReadoutDualPulsingDeliveredOnly,
        IOutputVoltageCurrentDualPulsingTuningPlaneControl,
        IRegulationModeMultiLevelPulsing,
        IRegulationMode,
        IControlMode,
        ISetpoint,
        ISetpointPowerAndCurrentDualLevelPulsingCurrentRegulation,
        ISetpointDualLevelPulsing,
        IExternalReadbackBias,
        IUnitInfo,
        IGeneratorReadings,
        IFenneRo,
        IProcessStatus,
        IFaultsWarnings,
        IBasicViewDualPulsing,
        IBasicViewStandard,
        ISerialPort,
        INetwork,
        IWatchdog,
        IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent,
        IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegMode,
        IPowerLimitsCorrectionCoeffUserMemoryMode,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        ISetpointRampingDLPCurrentRegModeControl,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryConfigurationMode,
        IRampingMemoryMode,
        IRealTimeClock,
        IRecipe,
        IEditRecipeDualPulsing,
        IEditRecipe,
        IPINReadOnly,
        IArcConfiguration,
        IArcStatus,
        ICexControl,
        IIMDControl,
        ICurrentRegModeIgnition,
        ILowRealImpedance,
        IPulsingMode,
        IPulsingParametersSimultaneousSend,
        IPulsingParameters,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulsingRamp,
        IPulseMeasurementDelays,
        IPulsingCapabilities,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsing,
        IFrequencyEdgeRampingDualPulsing,
        IPulseModulation,
        IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning,
        IFastIgnition,
        IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic,
        ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep,
        IFrequencyStepGain,
        IFrequencyTuningModeVarToFixedSolo,
        IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersFreqStepDirectionMultiLevelPulsing,
        IFrequencySkip,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing,
        IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle,
        IModelBasedMultiLevelPulsingDetuneTenthsIgnition,
        IModelBasedMultiLevelPulsingDetuneTenths,
        IModelBasedMultiLevelPulsing,
        IModelBasedPhaseAngleThreshold,
        IModelBasedMultiLevelPulsingAE,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IUserCardConfiguration,
        IDualPulsingParamConsolidated,
        ISetpointChangeMaskTime,
        IUnlockedFaultLatchState,
        IDeviceConfig,
        ISyncTech,
        ISmithChart,
        ILogging,
        IMonitor,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQ,
        ITemporaryPINEdit,
        IPINEdit,
        ILoopOperation,
        IDACSlider,
        IMotherboardOnboardADC,
        IMainBoostADC,
        IBuckADC,
        IRFControlADC,
        IMeasurementData,
        IMeasurementCorrectionFactorsDynamic,
        IPhaseAngleFET,
        IUserCardBase,
        IInputLatchData,
        IOutputLatchData,
        IUserCardSetpointInput,
        IUserCardDCBiasInput,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,
        IColdplateWaterThermistor,
        IBoostThermistor,
        IBuckThermistor,
        IRFControlThermistor,
        IRegisterEditorDualPulsing,
        IDCSectionFPGA,
        IMaskedFaultsNVSetState,
        IMaskedFaultsNV,
        IPerformanceMonitorStatistics,
        IFanOperation4,
        IFanSpeed4SingleCommand,
        IFanAirFlow,
        ILEDPanel,
        IACLine3Phase,
        IDCVoltageCurrent,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        IDCFaultLog,
        IEEPROMDigitalSignature,
        IEEPROM,
        ISweepLog,
        IResetStatistics,
        IDataLogging,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        IConfigFile,
        IEasyButtonConfigFile,
        IEasyButton,
        IAutoRunDualPulsing,
        IAutoRun
    {
        #region Common

        // Reads three 16-bit ramp values for one state. The state argument reduces to two
        // selectors: 0 sends 4, and every other value, including negatives, sends 1. All outputs
        // start at zero, so a failed call leaves mode, up and down at 0 rather than at stale
        // values.
        virtual public int GetRampParameters(int state, out ushort mode, out ushort up, out ushort down)
        {
            mode = 0;
            up = 0;
            down = 0;

            AEBusCmdData busCmd = new AEBusCmdData(0x97);
            if(state == 0)
                busCmd.WriteUShort(4);//Off state
            else
                busCmd.WriteUShort(1);//On state
            // The command object is both request and reply: after Execute, ReceivedData holds the
            // generator's answer, and it is read only on the E_NONE branch below.
            int returnValue = Comm.Execute(busCmd, true);
            if (returnValue == AECommException.E_NONE)
            {
                // The reply's first two bytes are skipped, and mode, up and down come from bytes
                // 2-3, 4-5 and 6-7. BitConverter reads them in host byte order and throws if the
                // reply is shorter than eight bytes. Example: the reply 00 00 02 00 0A 00 14 00 on
                // a little-endian host gives mode 2, up 10 and down 20.
                mode = BitConverter.ToUInt16(busCmd.ReceivedData, 2);  
                up = BitConverter.ToUInt16(busCmd.ReceivedData, 4);
                down = BitConverter.ToUInt16(busCmd.ReceivedData, 6);
            }
            return returnValue;
        }
        // Uses the same 0x97 command as GetRampParameters with selector 2. The mode is read from
        // offset 2, not 0, which matches that method's reply layout where the first word is
        // skipped.
        virtual public int GetRampMemoryMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData busCmd = new AEBusCmdData(0x97);
            busCmd.WriteUShort(2);
            int returnValue = Comm.Execute(busCmd, true);
            if (returnValue == AECommException.E_NONE)
            {
                mode = BitConverter.ToUInt16(busCmd.ReceivedData, 2);
            }
            return returnValue;
        }
        // Selector 5 on command 0x97. As with the other 0x97 reads, the value sits at bytes 2-3,
        // and mode stays 0 when the call fails.
        virtual public int GetRampingConfigurationMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData busCmd = new AEBusCmdData(0x97);
            busCmd.WriteUShort(5);
            int returnValue = Comm.Execute(busCmd, true);
            if (returnValue == AECommException.E_NONE)
            {
                mode = BitConverter.ToUInt16(busCmd.ReceivedData, 2);
            }
            return returnValue;
        }
        // Sends 0x9E with no selector byte. Because threshold is a ref parameter, it keeps
        // whatever value the caller passed in when the call fails.
        virtual public int GetRetuningThreshold(ref uint threshold)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x9E);
            int returnValue = Comm.Execute(busCmd, true);
            if (returnValue == AECommException.E_NONE)
            {
                threshold = BitConverter.ToUInt32(busCmd.ReceivedData, 0);
            }
            return returnValue;
        }
        // The state maps to a selector byte: 0 sends 0x02, 1 sends 0x01, and every other value
        // sends 0x03. This request differs from the parameterless overload, which sends no
        // selector at all. The four bytes at offset 0 become the threshold.
        virtual public int GetRetuningThreshold(int state, ref uint threshold)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x9E);
            if (state == 0)
                busCmd.WriteByte(0x02);
            else if (state == 1)
                busCmd.WriteByte(0x01);
            else
                busCmd.WriteByte(0x03);
            int returnValue = Comm.Execute(busCmd, true);
            if (returnValue == AECommException.E_NONE)
            {
                threshold = BitConverter.ToUInt32(busCmd.ReceivedData, 0);
            }
            return returnValue;
        }
        // Only states 0 and 1 write a selector (0x02 and 0x01). Any other state sends 0xA0 with an
        // empty payload, and the reply is still decoded as a 32-bit delay. delay is ref and
        // unchanged on failure.
        virtual public int GetTuneDelay(int state, ref uint delay)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xA0);
            if (state == 0)
                busCmd.WriteByte(0x02);
            else if (state == 1)
                busCmd.WriteByte(0x01);
            int returnValue = Comm.Execute(busCmd, true);
            if (returnValue == AECommException.E_NONE)
            {
                delay = BitConverter.ToUInt32(busCmd.ReceivedData, 0);
            }
            return returnValue;
        }
        /// <inheritdoc />
        virtual public int GetFixedFrequency(ref uint frequency)
        {
            // A bare 0xA1 request with no selector. frequency is assigned only on success, so a
            // failed call leaves the caller's value in place.
            var busCmd = new AEBusCmdData(0xA1);
            var result = Comm.Execute(busCmd, true);
            if(result == AECommException.E_NONE)
                frequency = BitConverter.ToUInt32(busCmd.ReceivedData, 0);

            return result;
        }

        /// <inheritdoc />
        virtual public int GetFixedFrequency(int state, ref uint frequency)
        {
            // State 0 sends selector 0x06, state 1 sends 0x04, and any other state sends 0x00.
            // Because 0x00 is written explicitly, that request still carries one payload byte,
            // unlike the parameterless overload.
            var busCmd = new AEBusCmdData(0xA1);
            if (state == 0)
                busCmd.WriteByte(0x06);
            else if (state == 1)
                busCmd.WriteByte(0x04);
            else
                busCmd.WriteByte(0x00);
            int returnValue = Comm.Execute(busCmd, true);
            if (returnValue == AECommException.E_NONE)
            {
                frequency = BitConverter.ToUInt32(busCmd.ReceivedData, 0);
            }
            return returnValue;
        }

        // Same 0xA1 command with its own selectors: state 0 sends 0x07 and any other state sends
        // 0x05. Each of these is one above the GetFixedFrequency selector for the matching state
        // (0x06 and 0x04). The result is one 32-bit value at offset 0.
        virtual public int GetFixedFrequencyHertz(int state, ref uint frequency)
        {
            var busCmd = new AEBusCmdData(0xA1);
            busCmd.WriteByte(state == 0 ? (byte)0x07 : (byte)0x05);
            int returnValue = Comm.Execute(busCmd, true);
            if (returnValue == AECommException.E_NONE)
            {
                frequency = BitConverter.ToUInt32(busCmd.ReceivedData, 0);
            }
            return returnValue;
        }
        // Selector 0x02 on 0xA1. The 32-bit reply at offset 0 is copied into frequency only on
        // success.
        virtual public int GetMaxFrequency(ref uint frequency)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xA1);
            busCmd.WriteByte(0x02);
            int returnValue = Comm.Execute(busCmd, true);
            if (returnValue == AECommException.E_NONE)
            {

                frequency = BitConverter.ToUInt32(busCmd.ReceivedData, 0);
            }
            return returnValue;
        }
        // Selector 0x03 on 0xA1, decoded the same way as GetMaxFrequency.
        virtual public int GetMinFrequency(ref uint frequency)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xA1);
            busCmd.WriteByte(0x03);
            int returnValue = Comm.Execute(busCmd, true);
            if (returnValue == AECommException.E_NONE)
            {

                frequency = BitConverter.ToUInt32(busCmd.ReceivedData, 0);
            }
            return returnValue;
        }

        /// <inheritdoc />
        virtual public int GetProcessStatus(out byte[] processStatus)
        {
            // The array is allocated before the call, so the caller always receives a four-byte
            // array, all zeros when the call fails. On success, Array.Copy takes exactly the first
            // four reply bytes and throws if the reply holds fewer.
            processStatus = new byte[4];
            var busCmd = new AEBusCmdData(0xA2);
            var result = Comm.Execute(busCmd, true);
            if(result == AECommException.E_NONE)
                System.Array.Copy(busCmd.ReceivedData, processStatus, 4);

            return result;
        }
        // Selector 0x00 on 0xA3 returns four 16-bit words back to back. Fan n comes from bytes
        // 2(n-1) and 2(n-1)+1, for example fan3 from bytes 4-5. The reply must therefore hold at
        // least eight bytes.
        virtual public int GetFanSpeedsTachCounts(ref UInt16 fan1, ref UInt16 fan2, ref UInt16 fan3, ref UInt16 fan4)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xA3);
            busCmd.WriteByte(0x00);
            int returnValue = Comm.Execute(busCmd, true);
            if (returnValue == AECommException.E_NONE)
            {
                fan1 = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
                fan2 = BitConverter.ToUInt16(busCmd.ReceivedData, 2);
                fan3 = BitConverter.ToUInt16(busCmd.ReceivedData, 4);
                fan4 = BitConverter.ToUInt16(busCmd.ReceivedData, 6);
            }
            return returnValue;
        }
        // Same reply layout as GetFanSpeedsTachCounts; only the selector differs (0x02 instead of
        // 0x00).
        virtual public int GetFanSpeedsRPM(ref UInt16 fan1, ref UInt16 fan2, ref UInt16 fan3, ref UInt16 fan4)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xA3);
            busCmd.WriteByte(0x02);
            int returnValue = Comm.Execute(busCmd, true);
            if (returnValue == AECommException.E_NONE)
            {
                fan1 = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
                fan2 = BitConverter.ToUInt16(busCmd.ReceivedData, 2);
                fan3 = BitConverter.ToUInt16(busCmd.ReceivedData, 4);
                fan4 = BitConverter.ToUInt16(busCmd.ReceivedData, 6);
            }
            return returnValue;
        }
        // State 0 sends 0x03 and any other state sends 0x02. The reply packs a 32-bit setpoint in
        // bytes 0-3 followed by regMode as a single byte at index 4, so it needs at least five
        // bytes. Both outputs stay 0 on failure.
        virtual public int GetActiveSetpointAndRegMode(int state, out uint setpoint, out byte regMode)
        {
            setpoint = 0;
            regMode = 0;

            AEBusCmdData busCmd = new AEBusCmdData(0xA4);
            busCmd.WriteByte(state == 0 ? (byte)0x03 : (byte)0x02);
            int returnValue = Comm.Execute(busCmd, true);
            if (returnValue == AECommException.E_NONE)
            {
                setpoint = BitConverter.ToUInt32(busCmd.ReceivedData, 0);
                regMode = busCmd.ReceivedData[4];
            }
            return returnValue;
        }
        // Writes the same state byte as GetActiveSetpointAndRegMode, then a second byte 0x02. The
        // write order places the state byte first. Only the 32-bit setpoint at offset 0 is
        // decoded.
        virtual public int GetPowerSetpoint(int state, out uint setpoint)
        {
            setpoint = 0;

            AEBusCmdData busCmd = new AEBusCmdData(0xA4);
            busCmd.WriteByte(state == 0 ? (byte)0x03 : (byte)0x02);
            busCmd.WriteByte(0x02);
            int returnValue = Comm.Execute(busCmd, true);
            if (returnValue == AECommException.E_NONE)
            {
                setpoint = BitConverter.ToUInt32(busCmd.ReceivedData, 0);
            }
            return returnValue;
        }
        // Same two-byte request as GetPowerSetpoint but with 0x03 as the second byte. The reply is
        // decoded identically.
        virtual public int GetCurrentSetpoint(int state, out uint setpoint)
        {
            setpoint = 0;

            AEBusCmdData busCmd = new AEBusCmdData(0xA4);
            busCmd.WriteByte(state == 0 ? (byte)0x03 : (byte)0x02);
            busCmd.WriteByte(0x03);
            int returnValue = Comm.Execute(busCmd, true);
            if (returnValue == AECommException.E_NONE)
            {
                setpoint = BitConverter.ToUInt32(busCmd.ReceivedData, 0);
            }
            return returnValue;
        }
        // Sends 0xA8 with no payload and reads one 16-bit value at offset 0.
        virtual public int GetExternalFeedback(ref ushort value)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xA8);
            int returnValue = Comm.Execute(busCmd, true);
            if (returnValue == AECommException.E_NONE)
            {
                value = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
            }
            return returnValue;
        }
        // On success the limit is also stored in MaxPower, so calling this getter refreshes the
        // value other members read from MaxPower. A failed call leaves both limit and MaxPower
        // unchanged.
        virtual public int GetUserPowerLimit(ref ushort limit)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xA9);
            int returnValue = Comm.Execute(busCmd, true);
            if (returnValue == AECommException.E_NONE)
            {
                limit = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
                MaxPower = limit;
            }
            return returnValue;
        }
        // Works like GetUserPowerLimit but uses command 0xAA and caches the result in
        // ReflectedPowerLimit.
        virtual public int GetUserReflectedLimit(ref ushort limit)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xAA);
            int returnValue = Comm.Execute(busCmd, true);
            if (returnValue == AECommException.E_NONE)
            {
                limit = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
                ReflectedPowerLimit = limit;
            }
            return returnValue;
        }
        // Selector 0x00 on 0xAB. Unlike GetMaxExternalFeedbackValue, this getter caches nothing on
        // the device.
        virtual public int GetUserExternalFeedbackLimit(ref ushort limit)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xAB);
            busCmd.WriteByte(0x00);

            int returnValue = Comm.Execute(busCmd, true);
            if (returnValue == AECommException.E_NONE)
            {
                limit = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
            }
            return returnValue;
        }
        // Selector 0x01 on 0xAB. A successful read also updates MaxExternalLimit.
        virtual public int GetMaxExternalFeedbackValue(ref ushort value)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xAB);
            busCmd.WriteByte(0x01);
            int returnValue = Comm.Execute(busCmd, true);
            if (returnValue == AECommException.E_NONE)
            {
                value = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
                MaxExternalLimit = value;
            }
            return returnValue;
        }
        // Every 0xAC getter writes its selector with WriteShort, a 16-bit value, where the other
        // commands use a single byte. Selector 1 reads the master/slave mode, which is also cached
        // in PulseMasterSlaveMode on success.
        virtual public int GetPulseMasterSlaveMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData busCmd = new AEBusCmdData(0xAC);
            busCmd.WriteShort(1);
            int returnValue = Comm.Execute(busCmd, true);
            if (returnValue == AECommException.E_NONE)
            {
                mode = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
                PulseMasterSlaveMode = mode;
            }
            return returnValue;
        }
        // Selector 2. The raw 16-bit word is returned without being reduced to a bool, and onOff
        // stays 0 on failure.
        virtual public int GetPulseSyncOutput(out ushort onOff)
        {
            onOff = 0;

            AEBusCmdData busCmd = new AEBusCmdData(0xAC);
            busCmd.WriteShort(2);
            int returnValue = Comm.Execute(busCmd, true);
            if (returnValue == AECommException.E_NONE)
            {
                onOff = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
            }
            return returnValue;
        }
        // Selector 4 returns a 32-bit delay. delay is ref and unchanged on failure.
        virtual public int GetPulseSyncInputDelay(ref uint delay)
        {

            AEBusCmdData busCmd = new AEBusCmdData(0xAC);
            busCmd.WriteShort(4);
            int returnValue = Comm.Execute(busCmd, true);
            if (returnValue == AECommException.E_NONE)
            {
                delay = BitConverter.ToUInt32(busCmd.ReceivedData, 0);
            }
            return returnValue;
        }
        // Selector 5 returns a 16-bit mode, which is 0 on failure.
        virtual public int GetPulseMemoryMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData busCmd = new AEBusCmdData(0xAC);
            busCmd.WriteShort(5);
            int returnValue = Comm.Execute(busCmd, true);
            if (returnValue == AECommException.E_NONE)
            {
                mode = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
            }
            return returnValue;
        }
        // Selector 6 returns a 16-bit mode, which is 0 on failure.
        virtual public int GetPulseExplicitEnableMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData busCmd = new AEBusCmdData(0xAC);
            busCmd.WriteShort(6);
            int returnValue = Comm.Execute(busCmd, true);
            if (returnValue == AECommException.E_NONE)
            {
                mode = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
            }
            return returnValue;
        }
        // Selector 7. BitConverter.ToBoolean reads only byte 0, so any nonzero first byte gives
        // true and any following byte is ignored. enabled is false on failure.
        virtual public int GetPulseEnabled(out bool enabled)
        {
            enabled = false;

            AEBusCmdData busCmd = new AEBusCmdData(0xAC);
            busCmd.WriteShort(7);
            int returnValue = Comm.Execute(busCmd, true);
            if (returnValue == AECommException.E_NONE)
            {
                enabled = BitConverter.ToBoolean(busCmd.ReceivedData, 0);
            }
            return returnValue;
        }
        // Selector 8. On success the mode is also cached in PulseArcMode.
        virtual public int GetPulseArcManagementMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData busCmd = new AEBusCmdData(0xAC);
            busCmd.WriteShort(8);
            int returnValue = Comm.Execute(busCmd, true);
            if (returnValue == AECommException.E_NONE)
            {
                mode = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
                PulseArcMode = mode;
            }
            return returnValue;
        }
        // Selector 9. This sends the same request as the two-argument overload does for any
        // nonzero state.
        virtual public int GetSlaveMaxOnTime(ref uint time)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xAC);
            busCmd.WriteShort(9);
            int returnValue = Comm.Execute(busCmd, true);
            if (returnValue == AECommException.E_NONE)
            {
                time = BitConverter.ToUInt32(busCmd.ReceivedData, 0);
            }
            return returnValue;
        }
        // State 0 sends selector 19 and every other state sends 9. The reply is one 32-bit value
        // in either case.
        virtual public int GetSlaveMaxOnTime(int state, ref uint time)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xAC);
            if (state == 0)
                busCmd.WriteShort(19);
            else
                busCmd.WriteShort(9);

            int returnValue = Comm.Execute(busCmd, true);
            if (returnValue == AECommException.E_NONE)
            {
                time = BitConverter.ToUInt32(busCmd.ReceivedData, 0);
            }
            return returnValue;
        }
        // Selector 10 returns a 16-bit mode, which is 0 on failure.
        virtual public int GetPulseSyncOutputMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData busCmd = new AEBusCmdData(0xAC);
            busCmd.WriteShort(10);
            int returnValue = Comm.Execute(busCmd, true);
            if (returnValue == AECommException.E_NONE)
            {
                mode = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
            }
            return returnValue;
        }
        // Selector 11 returns a 32-bit value. cycle is ref and unchanged on failure.
        virtual public int GetPulseSlaveDutyCycle(ref uint cycle)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xAC);
            busCmd.WriteShort(11);
            int returnValue = Comm.Execute(busCmd, true);
            if (returnValue == AECommException.E_NONE)
            {
                cycle = BitConverter.ToUInt32(busCmd.ReceivedData, 0);
            }
            return returnValue;
        }
        // State 0 sends selector 13 and any other state sends 12. Both replies are decoded as one
        // 32-bit delay.
        virtual public int GetPulseSyncDelay(int state, ref uint delay)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xAC);
            if (state == 0)
                busCmd.WriteShort(13);
            else
                busCmd.WriteUShort(12);

            int returnValue = Comm.Execute(busCmd, true);
            if (returnValue == AECommException.E_NONE)
            {
                delay = BitConverter.ToUInt32(busCmd.ReceivedData, 0);
            }
            return returnValue;
        }
        // Selector 14. Selectors 14 and 15 return the 32-bit lower and upper pulsing frequency
        // bounds, and frequency is zeroed first so a failure reads as 0.
        virtual public int GetMinimumPulsingFrequency(out uint frequency)
        {
            frequency = 0;
            AEBusCmdData busCmd = new AEBusCmdData(0xAC);
            busCmd.WriteShort(14);
            int returnValue = Comm.Execute(busCmd, true);
            if (returnValue == AECommException.E_NONE)
            {
                frequency = BitConverter.ToUInt32(busCmd.ReceivedData, 0);
            }
            return returnValue;
        }
        // Selector 15, decoded like GetMinimumPulsingFrequency.
        virtual public int GetMaximumPulsingFrequency(out uint frequency)
        {
            frequency = 0;

            AEBusCmdData busCmd = new AEBusCmdData(0xAC);
            busCmd.WriteShort(15);
            int returnValue = Comm.Execute(busCmd, true);
            if (returnValue == AECommException.E_NONE)
            {
                frequency = BitConverter.ToUInt32(busCmd.ReceivedData, 0);
            }
            return returnValue;
        }
        // Selector 16. The duty cycle is read as a 16-bit value, narrower than the 32-bit
        // frequency bounds.
        virtual public int GetMinimumDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;

            AEBusCmdData busCmd = new AEBusCmdData(0xAC);
            busCmd.WriteShort(16);
            int returnValue = Comm.Execute(busCmd, true);
            if (returnValue == AECommException.E_NONE)
            {
                dutyCycle = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
            }
            return returnValue;
        }
        // Selector 17, decoded like GetMinimumDutyCycle.
        virtual public int GetMaximumDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;

            AEBusCmdData busCmd = new AEBusCmdData(0xAC);
            busCmd.WriteShort(17);
            int returnValue = Comm.Execute(busCmd, true);
            if (returnValue == AECommException.E_NONE)
            {
                dutyCycle = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
            }
            return returnValue;
        }
        // Selector 18 returns a 16-bit timeout. timeout is ref and unchanged on failure.
        virtual public int GetPulseSyncInputFaultTimeout(ref ushort timeout)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xAC);
            busCmd.WriteShort(18);
            int returnValue = Comm.Execute(busCmd, true);
            if (returnValue == AECommException.E_NONE)
            {
                timeout = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
            }
            return returnValue;
        }
        // Sends 0xAD with no payload and reads one 16-bit value at offset 0.
        virtual public int GetPowerDissipation(ref ushort dissipation)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xAD);
            int returnValue = Comm.Execute(busCmd, true);
            if (returnValue == AECommException.E_NONE)
            {
                dissipation = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
            }
            return returnValue;
        }
        // The device and channel bytes are sent as given, device first, with no range check here.
        // Any rejection comes back as a non-E_NONE code, and value is then left as the caller
        // passed it.
        virtual public int GetDACState(byte device, byte channel, ref ushort value)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xAE);
            busCmd.WriteByte(device);
            busCmd.WriteByte(channel);
            int returnValue = Comm.Execute(busCmd, true);
            if (returnValue == AECommException.E_NONE)
            {
                value = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
            }
            return returnValue;
        }
        // Selector 0x00 on 0xB4. Only the first reply byte is read, so data needs no byte-order
        // handling.
        virtual public int GetUserCardInputLatchData(ref byte data)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xB4);
            busCmd.WriteByte(0x00);
            int returnValue = Comm.Execute(busCmd, true);
            if (returnValue == AECommException.E_NONE)
            {
                data = busCmd.ReceivedData[0];
            }
            return returnValue;
        }
        // Selector 0x00 on 0xB5. A new array sized to ReceivedDataLength is allocated, so the
        // result holds exactly the reply bytes even when ReceivedData is a larger buffer. On
        // success the caller's array is replaced, not filled; on failure it is left as it was.
        virtual public int GetSPIMotherboardOnboardADCData(ref byte[] data)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xB5);
            busCmd.WriteByte(0x00);
            int returnValue = Comm.Execute(busCmd, true);
            if (returnValue == AECommException.E_NONE)
            {
                data = new byte[busCmd.ReceivedDataLength];
                Array.Copy(busCmd.ReceivedData, data, data.Length);
            }
            return returnValue;
        }
        // Selector 0x01 on 0xB5, with the same copy-out behavior as
        // GetSPIMotherboardOnboardADCData.
        virtual public int GetSPIMainBoostADCData(ref byte[] data)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xB5);
            busCmd.WriteByte(0x01);
            int returnValue = Comm.Execute(busCmd, true);
            if (returnValue == AECommException.E_NONE)
            {
                data = new byte[busCmd.ReceivedDataLength];
                Array.Copy(busCmd.ReceivedData, data, data.Length);
            }
            return returnValue;
        }
        // Selector 0x03 on 0xB5, with the same copy-out behavior.
        virtual public int GetSPIBuckADCData(ref byte[] data)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xB5);
            busCmd.WriteByte(0x03);
            int returnValue = Comm.Execute(busCmd, true);
            if (returnValue == AECommException.E_NONE)
            {
                data = new byte[busCmd.ReceivedDataLength];
                Array.Copy(busCmd.ReceivedData, data, data.Length);
            }
            return returnValue;
        }
        // Selector 0x04 on 0xB5. The reply length sets the array length, so callers must check
        // data.Length before indexing into it.
        virtual public int GetSPIRFControlADCData(ref byte[] data)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0xB5);
            busCmd.WriteByte(0x04);
            int returnValue = Comm.Execute(busCmd, true);
            if (returnValue == AECommException.E_NONE)
            {
                data = new byte[busCmd.ReceivedDataLength];
                Array.Copy(busCmd.ReceivedData, data, data.Length);
            }
            return returnValue;
        }

        #endregion //Common
    }
}
