/*
 * Reads tuning, frequency, pulsing, fan, limit, ADC, measurement, latch and recipe values from the
 * generator, with one bus request per call. Each method builds an AEBusCmdData for a command code
 * and adds a byte or 16-bit selector when one command serves several values. It then runs the
 * request through Comm.Execute. A nonzero result is returned unchanged and nothing is decoded. On
 * zero, the reply bytes in ReceivedData are converted with BitConverter into the caller's
 * parameters, and a few getters also store the result in device members such as MaxPower,
 * ReflectedPowerLimit, MaxExternalLimit, PulseMasterSlaveMode and PulseArcMode.
 */
#region Using Directives

using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Serialization;
using AECommLibrary;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Input;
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
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.CurrentRegulationMode;
using VFP.Forms.Configuration.SpecialAlgorithms;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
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

#endregion

namespace VFP.Devices
{
    internal partial class Device_7434738_A00 : AEDevice,
        IPowerOnOff,
        IFrequencyReadoutSingleDualPulsing,
        IPhaseReadoutSingleDualPulsing,
        IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation,
        IPowerReadoutDualPulsingDeliveredOnly,
        IOutputVoltageCurrentDualPulsingControl,
        IRegulationModeMultiLevelPulsing,
        IRegulationMode,
        IControlMode,
        ISetpoint,
        ISetpointDualLevelPulsingCurrentRegulation,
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
        IPINEdit,
        ILoopOperation,
        IDACSlider,
        IMotherboardOnboardADC,
        IMainBoostADC,
        IBuckADC,
        IRFControlADC,
        IMeasurementData,
        IMeasurementCorrectionFactors,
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
        ITuningLogDualPulsing,
        ITuningLog,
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

        #region Virtual Functions

        // Get the retuning threshold value from the device.
        public virtual int GetRetuningThreshold(int state, ref uint threshold)
        {
            // The retuning threshold request carries one selector byte taken from state: state 0
            // sends 2, state 1 sends 1, and every other value, negatives included, sends 3.
            AEBusCmdData apiCmd = new AEBusCmdData((byte)AECommand_2.BE_RETUNING_THRESHOLD);
            if (state == 0)
                apiCmd.WriteByte(2);
            else if (state == 1)
                apiCmd.WriteByte(1);
            else
                apiCmd.WriteByte(3);
            // Execute returns 0 on success. Any other code is passed straight back, so threshold
            // keeps whatever the caller put in it, because it is a ref parameter and the decode
            // below is skipped.
            int ret = Comm.Execute(apiCmd, true);
            if (ret != 0)
                return ret;

            // The first four reply bytes are read as an unsigned 32-bit value. BitConverter uses
            // the host's byte order, so this relies on the device reply matching it.
            threshold = BitConverter.ToUInt32(apiCmd.ReceivedData, 0);
            // At this point ret is always 0, so returning it signals success.
            return ret;
        }

        // Get the tune time value from the device.
        public virtual int GetTuneTime(ref uint time)
        {
            // This overload writes no selector byte, so the device answers the bare tune time
            // command; the overload below sends a selector taken from state.
            AEBusCmdData apiCmd = new AEBusCmdData((byte)AECommand_2.BE_TUNE_TIME);
            int ret = Comm.Execute(apiCmd, true);
            if (ret != 0)
                return ret;

            // On failure this line is skipped and time keeps the caller's value, because it is a
            // ref parameter.
            time = BitConverter.ToUInt32(apiCmd.ReceivedData, 0);
            return ret;
        }

        // Get the tune time value from the device.
        public virtual int GetTuneTime(int state, ref uint time)
        {
            AEBusCmdData apiCmd = new AEBusCmdData((byte)AECommand_2.BE_TUNE_TIME);
            // State is cast straight to a byte with no mapping, unlike the other state-based
            // getters here, so the caller must pass the raw selector value. In an unchecked
            // context only the low eight bits survive, so a state of 257 would go out as 1.
            apiCmd.WriteByte((byte)state);
            int ret = Comm.Execute(apiCmd, true);
            if (ret != 0)
                return ret;

            time = BitConverter.ToUInt32(apiCmd.ReceivedData, 0);
            return ret;
        }

        // Get the tune delay value from the device.
        public virtual int GetTuneDelay(int state, ref uint delay)
        {
            // State 0 sends selector 2 and state 1 sends 1, the same mapping GetRetuningThreshold
            // uses for those two states.
            AEBusCmdData apiCmd = new AEBusCmdData((byte)AECommand_2.BE_TUNE_DELAY);
            if (state == 0)
                apiCmd.WriteByte(2);
            else if (state == 1)
                apiCmd.WriteByte(1);
            int ret = Comm.Execute(apiCmd, true);
            if (ret != 0)
                return ret;

            // The delay is the first four reply bytes as an unsigned 32-bit value, decoded only
            // after a zero result.
            delay = BitConverter.ToUInt32(apiCmd.ReceivedData, 0);
            return ret;
        }

        // Get the fixed frequency from the device.
        public virtual int GetFixedFrequency(ref uint frequency)
        {
            // No selector is written here. GetMaxFrequency and GetMinFrequency use this same
            // command with selectors 2 and 3, so the selector alone decides which value comes
            // back.
            AEBusCmdData apiCmd = new AEBusCmdData((byte)AECommand_2.BE_FIXED_FREQUENCY);
            int ret = Comm.Execute(apiCmd, true);
            if (ret != 0)
                return ret;

            frequency = BitConverter.ToUInt32(apiCmd.ReceivedData, 0);
            return ret;
        }

        // Get the fixed frequency from the device.
        public virtual int GetFixedFrequency(int state, ref uint frequency)
        {
            AEBusCmdData apiCmd = new AEBusCmdData((byte)AECommand_2.BE_FIXED_FREQUENCY);
            // State 0 sends selector 6, state 1 sends 4, and any other state sends 0. For example,
            // GetFixedFrequency(2, ref f) and GetFixedFrequency(-1, ref f) both request selector
            // 0.
            if (state == 0)
                apiCmd.WriteByte(6);
            else if (state == 1)
                apiCmd.WriteByte(4);
            else
                apiCmd.WriteByte(0);
            int ret = Comm.Execute(apiCmd, true);
            if (ret != 0)
                return ret;

            // The same 32-bit decode is used whatever selector was sent, so every value this
            // command returns must fit the first four reply bytes.
            frequency = BitConverter.ToUInt32(apiCmd.ReceivedData, 0);
            return ret;
        }

        // Get the fixed frequency in hertz from the device.
        public virtual int GetFixedFrequencyHertz(int state, ref uint frequency)
        {
            // Only state 0 is singled out: it sends selector 7. Every other value, including 1,
            // sends 5, so these selectors differ from the ones GetFixedFrequency uses for the same
            // states.
            AEBusCmdData apiCmd = new AEBusCmdData((byte)AECommand_2.BE_FIXED_FREQUENCY);
            if (state == 0)
                apiCmd.WriteByte(7);
            else
                apiCmd.WriteByte(5);
            int ret = Comm.Execute(apiCmd, true);
            if (ret != 0)
                return ret;

            frequency = BitConverter.ToUInt32(apiCmd.ReceivedData, 0);
            return ret;
        }

        // Get the max operational frequency from the device.
        public virtual int GetMaxFrequency(ref uint frequency)
        {
            // Selector 2 on the fixed-frequency command; the first four reply bytes become the
            // maximum.
            AEBusCmdData apiCmd = new AEBusCmdData((byte)AECommand_2.BE_FIXED_FREQUENCY);
            apiCmd.WriteByte(2);
            int ret = Comm.Execute(apiCmd, true);
            if (ret != 0)
                return ret;

            frequency = BitConverter.ToUInt32(apiCmd.ReceivedData, 0);
            return ret;
        }

        // Get the min operational frequency from the device.
        public virtual int GetMinFrequency(ref uint frequency)
        {
            // Selector 3 on the same command returns the minimum, decoded the same way as the
            // maximum above.
            AEBusCmdData apiCmd = new AEBusCmdData((byte)AECommand_2.BE_FIXED_FREQUENCY);
            apiCmd.WriteByte(3);
            int ret = Comm.Execute(apiCmd, true);
            if (ret != 0)
                return ret;

            frequency = BitConverter.ToUInt32(apiCmd.ReceivedData, 0);
            return ret;
        }

        // Get the process status from the device.
        public virtual int GetProcessStatus(out byte[] processStatus)
        {
            // The four-byte array is created before the request, so even when Execute fails the
            // caller gets a zero-filled array instead of null.
            processStatus = new byte[4];
            AEBusCmdData apiCmd = new AEBusCmdData((byte)AECommand_2.BE_PROCESS_STATUS);
            int ret = Comm.Execute(apiCmd, true);
            if (ret != 0)
                return ret;

            // Exactly four bytes are taken regardless of how many the device sent, so any further
            // reply bytes are dropped.
            Array.Copy(apiCmd.ReceivedData, processStatus, 4);
            return ret;
        }

        // Get the tachometer values of the fans from the device.
        public virtual int GetFanSpeedsTachCounts(
            ref ushort fan1,
            ref ushort fan2,
            ref ushort fan3,
            ref ushort fan4)
        {
            // Selector 0 asks the fan speed command for tach counts. GetFanSpeedsRPM uses selector
            // 2 on the same command and decodes an identical layout.
            AEBusCmdData apiCmd = new AEBusCmdData((byte)AECommand_2.BE_FAN_SPEEDS);
            apiCmd.WriteByte(0);
            int ret = Comm.Execute(apiCmd, true);
            if (ret != 0)
                return ret;

            // Four consecutive 16-bit values are read, fan 1 at offset 0, fan 2 at 2, fan 3 at 4
            // and fan 4 at 6, so the reply is expected to carry eight bytes.
            fan1 = BitConverter.ToUInt16(apiCmd.ReceivedData, 0);
            fan2 = BitConverter.ToUInt16(apiCmd.ReceivedData, 2);
            fan3 = BitConverter.ToUInt16(apiCmd.ReceivedData, 4);
            fan4 = BitConverter.ToUInt16(apiCmd.ReceivedData, 6);
            return ret;
        }

        // Get the RPM values of the fans from the device.
        public virtual int GetFanSpeedsRPM(
            ref ushort fan1,
            ref ushort fan2,
            ref ushort fan3,
            ref ushort fan4)
        {
            AEBusCmdData apiCmd = new AEBusCmdData((byte)AECommand_2.BE_FAN_SPEEDS);
            // Selector 2 returns RPM values in the same four-by-16-bit layout, so the decode below
            // matches the tach count method offset for offset.
            apiCmd.WriteByte(2);
            int ret = Comm.Execute(apiCmd, true);
            if (ret != 0)
                return ret;

            fan1 = BitConverter.ToUInt16(apiCmd.ReceivedData, 0);
            fan2 = BitConverter.ToUInt16(apiCmd.ReceivedData, 2);
            fan3 = BitConverter.ToUInt16(apiCmd.ReceivedData, 4);
            fan4 = BitConverter.ToUInt16(apiCmd.ReceivedData, 6);
            return ret;
        }

        // Get the externally measured feedback power from the device.
        public virtual int GetExternalFeedback(ref ushort value)
        {
            // No selector; the feedback value is the first two reply bytes as an unsigned 16-bit
            // number.
            AEBusCmdData apiCmd = new AEBusCmdData((byte)AECommand_2.BE_GET_EXTERNAL_FEEDBACK);
            int ret = Comm.Execute(apiCmd, true);
            if (ret != 0)
                return ret;

            value = BitConverter.ToUInt16(apiCmd.ReceivedData, 0);
            return ret;
        }

        // Get the user set power limit from the device, this is user forward power setpoint.
        public virtual int GetUserPowerLimit(ref ushort limit)
        {
            // No selector is written; the limit is the first two reply bytes.
            AEBusCmdData apiCmd = new AEBusCmdData((byte)AECommand_2.BE_USER_LIMITS);
            int ret = Comm.Execute(apiCmd, true);
            if (ret != 0)
                return ret;

            // Save the value in an internal variable
            limit = BitConverter.ToUInt16(apiCmd.ReceivedData, 0);
            // The limit is also stored in MaxPower. Because this runs only after a zero result, a
            // failed read leaves MaxPower at its previous value.
            MaxPower = limit;
            return ret;
        }

        // Get the user set reflected limit from the device, this is user reflected setpoint.
        public virtual int GetUserReflectedLimit(ref ushort limit)
        {
            AEBusCmdData apiCmd = new AEBusCmdData((byte)AECommand_2.BE_USER_REFLECTED_LIMIT);
            int ret = Comm.Execute(apiCmd, true);
            if (ret != 0)
                return ret;

            // Save the value in an internal variable
            limit = BitConverter.ToUInt16(apiCmd.ReceivedData, 0);
            // ReflectedPowerLimit is updated only on success, in step with the ref parameter; a
            // failed read leaves both at their earlier values.
            ReflectedPowerLimit = limit;
            return ret;
        }

        // Get the user set external feedback limit from the device.
        public virtual int GetUserExternalFeedbackLimit(ref ushort limit)
        {
            AEBusCmdData apiCmd = new AEBusCmdData((byte)AECommand_2.BE_EXTERNAL_FEEDBACK_LIMITS);
            // The external feedback limits command takes selector 0 for the user limit and 1 for
            // the maximum (next method). Only the maximum is stored in a member.
            apiCmd.WriteByte(0);
            int ret = Comm.Execute(apiCmd, true);
            if (ret != 0)
                return ret;

            limit = BitConverter.ToUInt16(apiCmd.ReceivedData, 0);
            return ret;
        }

        // Get the max external feedback value from the device.
        public virtual int GetMaxExternalFeedbackValue(ref ushort value)
        {
            AEBusCmdData apiCmd = new AEBusCmdData((byte)AECommand_2.BE_EXTERNAL_FEEDBACK_LIMITS);
            apiCmd.WriteByte(1);
            int ret = Comm.Execute(apiCmd, true);
            if (ret != 0)
                return ret;

            value = BitConverter.ToUInt16(apiCmd.ReceivedData, 0);
            // MaxExternalLimit is set only after a successful read, so it holds the last maximum
            // actually returned by the device.
            MaxExternalLimit = value;
            return ret;
        }

        // Get the pulse master slave mode from the device.
        public virtual int GetPulseMasterSlaveMode(out ushort mode)
        {
            // Out parameters must be assigned on every path, so mode is zeroed first. A failed
            // read therefore reports 0, which can only be told apart from a real mode 0 through
            // the return code.
            mode = 0;
            AEBusCmdData apiCmd = new AEBusCmdData((byte)AECommand_2.BE_PULSE);
            // All pulse getters share the BE_PULSE command and are told apart by a 16-bit
            // parameter value rather than by the byte selectors used above.
            apiCmd.WriteShort(BE_PULSE_PARAM.BE_PULSE_PARAM_GET_MODE);
            int ret = Comm.Execute(apiCmd, true);
            if (ret != 0)
                return ret;

            mode = BitConverter.ToUInt16(apiCmd.ReceivedData, 0);
            // PulseMasterSlaveMode is updated only when the read succeeds.
            PulseMasterSlaveMode = mode;
            return ret;
        }

        // Get the pulse sync output from the device.
        public virtual int GetPulseSyncOutput(out ushort onOff)
        {
            // Zeroed first so the out parameter is assigned even when Execute fails.
            onOff = 0;
            AEBusCmdData apiCmd = new AEBusCmdData((byte)AECommand_2.BE_PULSE);
            apiCmd.WriteShort(BE_PULSE_PARAM.BE_PULSE_PARAM_GET_SYNC_OUT);
            int ret = Comm.Execute(apiCmd, true);
            if (ret != 0)
                return ret;

            onOff = BitConverter.ToUInt16(apiCmd.ReceivedData, 0);
            return ret;
        }

        // Get the input delay from the device.
        public virtual int GetPulseSyncInputDelay(ref uint delay)
        {
            // Delay is a ref parameter, so unlike the out-based pulse getters it keeps the
            // caller's value on failure instead of being reset to 0.
            AEBusCmdData apiCmd = new AEBusCmdData((byte)AECommand_2.BE_PULSE);
            apiCmd.WriteShort(BE_PULSE_PARAM.BE_PULSE_PARAM_GET_SYNC_INPUT_DELAY);
            int ret = Comm.Execute(apiCmd, true);
            if (ret != 0)
                return ret;

            // The sync input delay is 32 bits wide, while mode and on/off values in the
            // neighbouring getters are 16 bits.
            delay = BitConverter.ToUInt32(apiCmd.ReceivedData, 0);
            return ret;
        }

        // Get the pulse memory mode from the device.
        public virtual int GetPulseMemoryMode(out ushort mode)
        {
            // Mode defaults to 0 on failure, as in the other out-based pulse getters.
            mode = 0;
            AEBusCmdData apiCmd = new AEBusCmdData((byte)AECommand_2.BE_PULSE);
            apiCmd.WriteShort(BE_PULSE_PARAM.BE_PULSE_PARAM_GET_MEMORY_MODE);
            int ret = Comm.Execute(apiCmd, true);
            if (ret != 0)
                return ret;

            mode = BitConverter.ToUInt16(apiCmd.ReceivedData, 0);
            return ret;
        }

        // Get the pulse explicit enable mode from the device.
        public virtual int GetPulseExplicitEnableMode(out ushort mode)
        {
            // Same pattern as the memory mode getter: zero first, then decode two bytes only on
            // success.
            mode = 0;
            AEBusCmdData apiCmd = new AEBusCmdData((byte)AECommand_2.BE_PULSE);
            apiCmd.WriteShort(BE_PULSE_PARAM.BE_PULSE_PARAM_GET_EXPLICIT);
            int ret = Comm.Execute(apiCmd, true);
            if (ret != 0)
                return ret;

            mode = BitConverter.ToUInt16(apiCmd.ReceivedData, 0);
            return ret;
        }

        // Get the pulse enable from the device.
        public virtual int GetPulseEnabled(out bool enabled)
        {
            // Enabled defaults to false, so a failed request reads as disabled unless the caller
            // checks the return code.
            enabled = false;
            AEBusCmdData apiCmd = new AEBusCmdData((byte)AECommand_2.BE_PULSE);
            apiCmd.WriteShort(BE_PULSE_PARAM.BE_PULSE_PARAM_GET_ENABLED);
            int ret = Comm.Execute(apiCmd, true);
            if (ret != 0)
                return ret;

            // ToBoolean reads only the first byte and gives true for any nonzero value, so a reply
            // byte of 1 or 255 both count as enabled.
            enabled = BitConverter.ToBoolean(apiCmd.ReceivedData, 0);
            return ret;
        }

        // Get the pulse arc management mode from the device.
        public virtual int GetPulseArcManagementMode(out ushort mode)
        {
            // Mode is zeroed first so the out parameter is assigned on the failure path too.
            mode = 0;
            AEBusCmdData apiCmd = new AEBusCmdData((byte)AECommand_2.BE_PULSE);
            apiCmd.WriteShort(BE_PULSE_PARAM.BE_PULSE_PARAM_GET_ARC_MODE);
            int ret = Comm.Execute(apiCmd, true);
            if (ret != 0)
                return ret;

            mode = BitConverter.ToUInt16(apiCmd.ReceivedData, 0);
            // PulseArcMode is refreshed only after a zero result; on failure it keeps its previous
            // value while mode is 0.
            PulseArcMode = mode;
            return ret;
        }

        // Get the pulse slave max on time from the device.
        public virtual int GetSlaveMaxOnTime(ref uint time)
        {
            // This overload always sends the plain slave max parameter, so it matches the state
            // overload below called with any nonzero state.
            AEBusCmdData apiCmd = new AEBusCmdData((byte)AECommand_2.BE_PULSE);
            apiCmd.WriteShort(BE_PULSE_PARAM.BE_PULSE_PARAM_GET_SLAVE_MAX);
            int ret = Comm.Execute(apiCmd, true);
            if (ret != 0)
                return ret;

            time = BitConverter.ToUInt32(apiCmd.ReceivedData, 0);
            return ret;
        }

        // Get the pulse slave max on time from the device.
        public virtual int GetSlaveMaxOnTime(int state, ref uint time)
        {
            AEBusCmdData apiCmd = new AEBusCmdData((byte)AECommand_2.BE_PULSE);
            // State 0 picks the enum form of the parameter, and any other state picks the plain
            // one. For example, GetSlaveMaxOnTime(1, ref t) and GetSlaveMaxOnTime(ref t) send
            // identical requests.
            if (state == 0)
                apiCmd.WriteShort(BE_PULSE_PARAM.BE_PULSE_PARAM_GET_SLAVE_MAX_ON_TIME_ENUM);
            else
                apiCmd.WriteShort(BE_PULSE_PARAM.BE_PULSE_PARAM_GET_SLAVE_MAX);
            int ret = Comm.Execute(apiCmd, true);
            if (ret != 0)
                return ret;

            time = BitConverter.ToUInt32(apiCmd.ReceivedData, 0);
            return ret;
        }

        // Get the pulse sync output mode from the device.
        public virtual int GetPulseSyncOutputMode(out ushort mode)
        {
            // Zeroed first so a failed read reports mode 0.
            mode = 0;
            AEBusCmdData apiCmd = new AEBusCmdData((byte)AECommand_2.BE_PULSE);
            apiCmd.WriteShort(BE_PULSE_PARAM.BE_PULSE_PARAM_GET_SYNC_OUT_MODE);
            int ret = Comm.Execute(apiCmd, true);
            if (ret != 0)
                return ret;

            mode = BitConverter.ToUInt16(apiCmd.ReceivedData, 0);
            return ret;
        }

        // Get the pulse slave duty cycle from the device.
        public virtual int GetPulseSlaveDutyCycle(ref uint cycle)
        {
            // The slave duty cycle comes back as an unsigned 32-bit value; cycle keeps the
            // caller's value on failure.
            AEBusCmdData apiCmd = new AEBusCmdData((byte)AECommand_2.BE_PULSE);
            apiCmd.WriteShort(BE_PULSE_PARAM.BE_PULSE_PARAM_GET_SLAVE_DUTY);
            int ret = Comm.Execute(apiCmd, true);
            if (ret != 0)
                return ret;

            cycle = BitConverter.ToUInt32(apiCmd.ReceivedData, 0);
            return ret;
        }

        // Get the pulse sync delay from the device.
        public virtual int GetPulseSyncDelay(int state, ref uint delay)
        {
            AEBusCmdData apiCmd = new AEBusCmdData((byte)AECommand_2.BE_PULSE);
            // State 0 asks for the enum form of the sync out delay, and any other state asks for
            // the plain sync delay parameter. Both replies are decoded as the same 32-bit value.
            if (state == 0)
                apiCmd.WriteShort(BE_PULSE_PARAM.BE_PULSE_PARAM_GET_SYNC_OUT_DELAY_ENUM);
            else
                apiCmd.WriteUShort(BE_PULSE_PARAM.BE_PULSE_PARAM_GET_SYNC_DELAY);
            int ret = Comm.Execute(apiCmd, true);
            if (ret != 0)
                return ret;

            delay = BitConverter.ToUInt32(apiCmd.ReceivedData, 0);
            return ret;
        }

        // Get MinimumPulsingFrequency from the device.
        public virtual int GetMinimumPulsingFrequency(out uint frequency)
        {
            // Frequency is zeroed first; the minimum pulsing frequency is read as four bytes.
            frequency = 0;
            AEBusCmdData apiCmd = new AEBusCmdData((byte)AECommand_2.BE_PULSE);
            apiCmd.WriteShort(BE_PULSE_PARAM.BE_PULSE_PARAM_GET_MIN_PULSING_FREQ);
            int ret = Comm.Execute(apiCmd, true);
            if (ret != 0)
                return ret;

            frequency = BitConverter.ToUInt32(apiCmd.ReceivedData, 0);
            return ret;
        }

        // Get MaximumPulsingFrequency from the device.
        public virtual int GetMaximumPulsingFrequency(out uint frequency)
        {
            // Same request shape as the minimum, with only the parameter value differing.
            frequency = 0;
            AEBusCmdData apiCmd = new AEBusCmdData((byte)AECommand_2.BE_PULSE);
            apiCmd.WriteShort(BE_PULSE_PARAM.BE_PULSE_PARAM_GET_MAX_PULSING_FREQ);
            int ret = Comm.Execute(apiCmd, true);
            if (ret != 0)
                return ret;

            frequency = BitConverter.ToUInt32(apiCmd.ReceivedData, 0);
            return ret;
        }

        // Get MinimumDutyCycle from the device.
        public virtual int GetMinimumDutyCycle(out ushort dutyCycle)
        {
            // Duty cycle limits are decoded as 16-bit values, unlike the 32-bit pulsing frequency
            // limits just above, so the read width must match what each parameter returns.
            dutyCycle = 0;
            AEBusCmdData apiCmd = new AEBusCmdData((byte)AECommand_2.BE_PULSE);
            apiCmd.WriteShort(BE_PULSE_PARAM.BE_PULSE_PARAM_GET_MIN_DUTY_CYCLE);
            int ret = Comm.Execute(apiCmd, true);
            if (ret != 0)
                return ret;

            dutyCycle = BitConverter.ToUInt16(apiCmd.ReceivedData, 0);
            return ret;
        }

        // Get MaximumDutyCycle from the device.
        public virtual int GetMaximumDutyCycle(out ushort dutyCycle)
        {
            // Zeroed first, then two bytes decoded on success, as for the minimum.
            dutyCycle = 0;
            AEBusCmdData apiCmd = new AEBusCmdData((byte)AECommand_2.BE_PULSE);
            apiCmd.WriteShort(BE_PULSE_PARAM.BE_PULSE_PARAM_GET_MAX_DUTY_CYCLE);
            int ret = Comm.Execute(apiCmd, true);
            if (ret != 0)
                return ret;

            dutyCycle = BitConverter.ToUInt16(apiCmd.ReceivedData, 0);
            return ret;
        }

        // Get the pulse sync input fault timeout from the device.
        public virtual int GetPulseSyncInputFaultTimeout(ref ushort timeout)
        {
            // The sync input fault timeout is a 16-bit value; timeout keeps its old value if the
            // request fails.
            AEBusCmdData apiCmd = new AEBusCmdData((byte)AECommand_2.BE_PULSE);
            apiCmd.WriteShort(BE_PULSE_PARAM.BE_PULSE_PARAM_GET_SYNC_INPUT_FAULT_TIMEOUT);
            int ret = Comm.Execute(apiCmd, true);
            if (ret != 0)
                return ret;

            timeout = BitConverter.ToUInt16(apiCmd.ReceivedData, 0);
            return ret;
        }

        // Get the power dissipation from the device.
        public virtual int GetPowerDissipation(ref ushort dissipation)
        {
            // No selector; the dissipation is the first two reply bytes.
            AEBusCmdData apiCmd = new AEBusCmdData((byte)AECommand_2.BE_GET_POWER_DISSIPATION);
            int ret = Comm.Execute(apiCmd, true);
            if (ret != 0)
                return ret;

            dissipation = BitConverter.ToUInt16(apiCmd.ReceivedData, 0);
            return ret;
        }

        // Get the DAC value from the device.
        public virtual int GetDACState(byte device, byte channel, ref ushort value)
        {
            // Device and channel are written as two bytes in that order, and the value for that
            // pair comes back as 16 bits. No range check is made here, so any byte values go out
            // as given.
            AEBusCmdData apiCmd = new AEBusCmdData((byte)AECommand_2.BE_GET_DAC_STATE);
            apiCmd.WriteByte(device);
            apiCmd.WriteByte(channel);
            int ret = Comm.Execute(apiCmd, true);
            if (ret != 0)
                return ret;

            value = BitConverter.ToUInt16(apiCmd.ReceivedData, 0);
            return ret;
        }

        // Get the user card input latch data from the device.
        public virtual int GetUserCardInputLatchData(ref byte data)
        {
            AEBusCmdData apiCmd = new AEBusCmdData((byte)AECommand_2.BE_USER_CARD_LATCH);
            // Selector 0 on the user card latch command; only the first reply byte is used.
            apiCmd.WriteByte(0);
            int ret = Comm.Execute(apiCmd, true);
            if (ret != 0)
                return ret;

            data = apiCmd.ReceivedData[0];
            return ret;
        }

        // Get all the SPI Motherboard Onboard ADC data from device.
        public virtual int GetSPIMotherboardOnboardADCData(ref byte[] data)
        {
            // The four SPI ADC getters share this command and differ only in the selector byte: 0
            // here, then 1, 3 and 4 in the methods below.
            AEBusCmdData apiCmd = new AEBusCmdData((byte)AECommand_2.BE_READ_SPI_BAUD_ADC_REG);
            apiCmd.WriteByte(0);
            int ret = Comm.Execute(apiCmd, true);
            if (ret != 0)
                return ret;

            // The array is sized from ReceivedDataLength, not from a fixed count, so the caller
            // gets exactly as many bytes as the device reported. A zero-length reply yields an
            // empty array, and the array passed in is replaced, not filled.
            data = new byte[apiCmd.ReceivedDataLength];
            Array.Copy(apiCmd.ReceivedData, data, data.Length);
            return ret;
        }

        // Get all the SPI Main Boost ADC data from device.
        public virtual int GetSPIMainBoostADCData(ref byte[] data)
        {
            AEBusCmdData apiCmd = new AEBusCmdData((byte)AECommand_2.BE_READ_SPI_BAUD_ADC_REG);
            // Selector 1, with the same variable-length copy as the selector 0 method above.
            apiCmd.WriteByte(1);
            int ret = Comm.Execute(apiCmd, true);
            if (ret != 0)
                return ret;

            data = new byte[apiCmd.ReceivedDataLength];
            Array.Copy(apiCmd.ReceivedData, data, data.Length);
            return ret;
        }

        // Get the SPI Buck ADC data from device.
        public virtual int GetSPIBuckADCData(ref byte[] data)
        {
            AEBusCmdData apiCmd = new AEBusCmdData((byte)AECommand_2.BE_READ_SPI_BAUD_ADC_REG);
            // Selector 3; the reply length is again taken from ReceivedDataLength.
            apiCmd.WriteByte(3);
            int ret = Comm.Execute(apiCmd, true);
            if (ret != 0)
                return ret;

            data = new byte[apiCmd.ReceivedDataLength];
            Array.Copy(apiCmd.ReceivedData, data, data.Length);
            return ret;
        }

        // Get the SPI RF Control ADC data from device.
        public virtual int GetSPIRFControlADCData(ref byte[] data)
        {
            AEBusCmdData apiCmd = new AEBusCmdData((byte)AECommand_2.BE_READ_SPI_BAUD_ADC_REG);
            // Selector 4; on failure the caller's array reference is left unchanged.
            apiCmd.WriteByte(4);
            int ret = Comm.Execute(apiCmd, true);
            if (ret != 0)
                return ret;

            data = new byte[apiCmd.ReceivedDataLength];
            Array.Copy(apiCmd.ReceivedData, data, data.Length);
            return ret;
        }

        // Get the uncorrected voltage data from the device.
        public virtual int GetUncorrectedVoltageMeasurementData(
            ref int reflectedQ,
            ref int reflectedI,
            ref int forwardQ,
            ref int forwardI)
        {
            AEBusCmdData apiCmd = new AEBusCmdData((byte)AECommand_2.BE_MEASUREMENT_DATA);
            // The three measurement getters share one command with selectors 0, 1 and 2, and
            // decode the same sixteen-byte layout of four signed 32-bit values.
            apiCmd.WriteByte(0);
            int ret = Comm.Execute(apiCmd, true);
            if (ret != 0)
                return ret;

            reflectedQ = BitConverter.ToInt32(apiCmd.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(apiCmd.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(apiCmd.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(apiCmd.ReceivedData, 12);
            return ret;
        }

        // Get the corrected voltage data from the device.
        public virtual int GetCorrectedVoltageMeasurementData(
            ref int reflectedQ,
            ref int reflectedI,
            ref int forwardQ,
            ref int forwardI)
        {
            AEBusCmdData apiCmd = new AEBusCmdData((byte)AECommand_2.BE_MEASUREMENT_DATA);
            // Selector 1; the layout and offsets are the same as in the uncorrected voltage
            // getter.
            apiCmd.WriteByte(1);
            int ret = Comm.Execute(apiCmd, true);
            if (ret != 0)
                return ret;

            reflectedQ = BitConverter.ToInt32(apiCmd.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(apiCmd.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(apiCmd.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(apiCmd.ReceivedData, 12);
            return ret;
        }

        // Get the corrected power data from the device.
        public virtual int GetCorrectedPowerMeasurementData(
            ref int reflectedQ,
            ref int reflectedI,
            ref int forwardQ,
            ref int forwardI)
        {
            AEBusCmdData apiCmd = new AEBusCmdData((byte)AECommand_2.BE_MEASUREMENT_DATA);
            // Selector 2; the same four signed 32-bit fields are read in the same
            // reflected-then-forward, Q-then-I order.
            apiCmd.WriteByte(2);
            int ret = Comm.Execute(apiCmd, true);
            if (ret != 0)
                return ret;

            reflectedQ = BitConverter.ToInt32(apiCmd.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(apiCmd.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(apiCmd.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(apiCmd.ReceivedData, 12);
            return ret;
        }

        // Get the user card output latch data from the device.
        public virtual int GetUserCardOutputLatchData(ref byte data)
        {
            AEBusCmdData apiCmd = new AEBusCmdData((byte)AECommand_2.BE_OUTPUT_LATCH);
            // Selector 0 on the output latch command; GetLEDPanelOutputLatchState uses selector 1
            // on the same command.
            apiCmd.WriteByte(0);
            int ret = Comm.Execute(apiCmd, true);
            if (ret != 0)
                return ret;

            // Only the first reply byte is returned; the latch state fits in one byte.
            data = apiCmd.ReceivedData[0];
            return ret;
        }

        // Get the LED panel output latch state from the device.
        public virtual int GetLEDPanelOutputLatchState(ref byte data)
        {
            AEBusCmdData apiCmd = new AEBusCmdData((byte)AECommand_2.BE_OUTPUT_LATCH);
            // Selector 1 on the output latch command, decoded as a single byte like the user card
            // latch above.
            apiCmd.WriteByte(1);
            int ret = Comm.Execute(apiCmd, true);
            if (ret != 0)
                return ret;

            data = apiCmd.ReceivedData[0];
            return ret;
        }

        // Get the number of recipe steps from a recipe in the device.
        public virtual int GetRecipeNumSteps(byte recipe, ref int steps)
        {
            // The request is the recipe number followed by three zero bytes, four bytes in all.
            AEBusCmdData apiCmd = new AEBusCmdData((byte)AECommand_2.BE_RECIPE);
            apiCmd.WriteByte(recipe);
            apiCmd.WriteByte(0);
            apiCmd.WriteByte(0);
            apiCmd.WriteByte(0);

            int ret = Comm.Execute(apiCmd, true);
            if (ret != 0)
                return ret;

            // The step count is the first four reply bytes read as a signed 32-bit value; steps
            // keeps the caller's value if Execute fails.
            steps = BitConverter.ToInt32(apiCmd.ReceivedData, 0);
            return ret;
        }

        #endregion

    }
}
