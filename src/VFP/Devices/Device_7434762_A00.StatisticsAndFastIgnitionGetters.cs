/*
 * Reads pulsing, statistics, fast-ignition, model-based tuning and related settings from the
 * device, one value or group per call. Every getter builds an AEBusCmdData for command 0xF8 with
 * its own subcommand, may append a small selector payload that chooses the parameter or state, and
 * sends it through Comm.Execute. A nonzero result from Execute is handed straight back to the
 * caller and no reply bytes are read. On a zero result each getter decodes fixed offsets of
 * ReceivedData with BitConverter and returns 0. The calls share no state, so they can be made in
 * any order.
 */
using System;
using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.EEPROM;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;
using AECommLibrary;

namespace VFP.Devices
{
    internal partial class Device_7434762_A00 :
        AEDevice,
        IPowerOnOff,
        IControlMode,
        ISetpointDualLevelPulsing,
        ISetpoint,
        IRegulationModeMultiLevelPulsing,
        IRegulationMode,
        IFrequencyReadoutSingleDualPulsing,
        IPowerReadoutSingleDualPulsing,
        IExternalReadbackBias,
        IUnitInfo,
        IGeneratorReadings,
        IFenneRo,
        IProcessStatus,
        IFaultsWarnings,
        IBasicViewDualPulsing,
        IBasicViewStandard,
        IWatchdog,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        INetwork,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic,
        IFrequencyBasicMemoryAndRampTime,
        IFrequencyBasicAndMemoryMode,
        ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep,
        IFrequencyStepGain,
        IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersMultiLevelPulsing,
        IFrequencySkip,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing,
        IContinuousSweep,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning,
        IFastIgnition,
        IModelBasedMultiLevelPulsingSteadyStateThresholdFast,
        IModelBasedMultiLevelPulsingSteadyStateThreshold,
        IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingAE,
        IPulsingMode,
        IPulsingParametersTenthsSimultaneousSend,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulseSyncOutputDelay3,
        IPulseSyncOutputDelay1,
        IPulsingRamp,
        IPulseWarningErrorThresholdPSyncBurst,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2,
        IMeasuredPulsingParameters,
        IPulseWarningFaultStatusPsyncBurst,
        IPulseMeasurementDelaysFreqMode,
        IPulsingCapabilities,
        IPSyncExpectedParameters,
        IPowerEdgeRampingDualPulsingOffState,
        IFrequencyEdgeRampingDualPulsing,
        IPulseModulation,
        IPulseBoost,
        IDriveStateDetermination,
        ISplitCW,
        ISetpointStateSyncing,
        IAdjustedDriveStart,
        IHoldFrequencyState1,
        IPINReadOnly,
        IExtendedPINReadOnly,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryConfigurationMode,
        IRampingMemoryMode,
        ISerialPort,
        IAutoStabilityExtendedMinusDAC,
        IAutoStability,
        IRecipe,
        IEditRecipeDualPulsingFinalOutput,
        IEditRecipeDualPulsing,
        IEditRecipe,
        IIMDControl,
        IArcConfigurationReflectedPowerThreshold,
        IArcConfiguration,
        IArcStatus,
        IArcConfigurationCustomExtendedBeforeFault,
        IArcConfigurationCustomExtended,
        IArcConfigurationCustom,
        IArcStatusCumulativeBeforeFault,
        IArcStatusCumulativeOnly,
        IRealTimeClock,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IReflectedPowerTimer,
        ICexControl,
        IDeviceConfig,
        IUnlockedFaultLatchState,
        ISetpointConfigDualPulsingControl,
        IStateControlMethodOverride,
        IDualPulsingParamConsolidatedState0MaxOnTime,
        IReflectionCoefficient,
        ISyncTech,
        ILogging,
        ISmithChart,
        IMonitor,
        ICustomerInternalDataLogging,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IStatisticsDisplayPulseSync,
        IStatisticsPulseSyncAveragingMaxTime,
        IFastDAQThresholdTriggersDebug,
        IFastDAQThresholdTriggers,
        IFastDAQ,
        IPINEdit,
        IExtendedPINEdit,
        ILoopOperationRFBiasSecondary,
        ILoopOperationRFBiasDrive,
        IDACSlider,
        IMotherboardOnboardADC,
        IUserCardADC,
        IDCSectionADC2,
        IDCSectionADC1,
        IRFCBoardADCControl,
        IMeasurementData,
        IMeasurementCorrectionFactors,
        IMaskedFaultsNVSetState,
        IMaskedFaultsNV,
        IRegisterEditorDualPulsing,
        IUserCardBase,
        IUserCardSetpointInput,
        IUserCardDCBiasInput,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,
        IOutputLatchData,
        IInputLatchData,
        IThermistorResistanceCorrection,
        IThermistorDeltaTemperature,
        IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter,
        IThermistorDCRFColdplateHeatedAmbientCombiner,
        IAirFlowCFM,
        IPerformanceMonitorStatistics,
        IFanSpeed4SingleCommand,
        IFanOperation4,
        ILEDPanel,
        IDCVoltageOffsetCalibration,
        IDCCurrentOffsetCalibration,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        IMeasurementDelayTimeDualPulsing,
        IEEPROMDigitalSignature,
        IEEPROM,
        IConfigFile,
        ITuningLogDualPulsing,
        ITuningLog,
        ISweepLog,
        IResetStatistics,
        IInternalLoggingWithStatus,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        IDataLogging,
        IAutoRunDualPulsing,
        IAutoRun,
        IEasyButtonConfigFile,
        IEasyButton
    {
        // Fetches the pulse frequency and duty measurement status in one exchange: subcommand 0x46
        // with selector 1 returns two 16-bit error values followed by five single-byte flags. The
        // reply needs at least nine bytes; a shorter one makes the indexing below throw instead of
        // returning an error code.
        public virtual int GetPulsingMeasurementErrorsAndWarnings(out ushort freqError, out ushort dutyError, out byte freqWarning, out byte dutyWarning, out byte freqFault, out byte dutyFault, out byte hiPowerFault)
        {

            // Out parameters must be assigned on every path, so all seven are zeroed first. A
            // caller that gets a nonzero result therefore sees zeros, not stale values.
            freqError = 0;
            dutyError = 0;
            freqWarning = 0;
            dutyWarning = 0;
            freqFault = 0;
            dutyFault = 0;
            hiPowerFault = 0;

            // 0xF8 is the command shared by every getter here; the subcommand set next chooses
            // which group of settings the device reports.
            AEBusCmdData CmdInfo = new AEBusCmdData(0xF8);//OP
            CmdInfo.SubCommand = 0x46;//SubOp
            // Selector 1 picks the plain pulse status; selector 2 under the same subcommand picks
            // the burst variant read by the next method.
            CmdInfo.WriteUShort(1);
            // The second argument is passed as true in every call here. The return code is the
            // only error signal these methods give, and 0 is treated as success.
            int result = Comm.Execute(CmdInfo, true);

            // On failure the method returns at once, leaving the out values at the zeros set
            // above.
            if (result != 0)
                return result;
            // Reply layout: bytes 0–1 frequency error, bytes 2–3 duty error, both read as UInt16
            // in the host's byte order, then single bytes at offsets 4 to 8.
            freqError = BitConverter.ToUInt16(CmdInfo.ReceivedData, 0);
            dutyError = BitConverter.ToUInt16(CmdInfo.ReceivedData, 2);
            freqWarning = CmdInfo.ReceivedData[4];
            dutyWarning = CmdInfo.ReceivedData[5];
            freqFault = CmdInfo.ReceivedData[6];
            dutyFault = CmdInfo.ReceivedData[7];
            // Only selector 1 carries this ninth byte; the burst reply read below stops at offset
            // 7.
            hiPowerFault = CmdInfo.ReceivedData[8];
            return result;
        }
        // Burst counterpart of the method above: the same subcommand 0x46 with selector 2 and the
        // same layout for bytes 0 to 7, with no high-power fault byte, so eight reply bytes are
        // needed.
        public virtual int GetPulsingMeasurementBurstErrorsAndWarnings(out ushort freqError, out ushort dutyError, out byte freqWarning, out byte dutyWarning, out byte freqFault, out byte dutyFault)
        {

            freqError = 0;
            dutyError = 0;
            freqWarning = 0;
            dutyWarning = 0;
            freqFault = 0;
            dutyFault = 0;

            AEBusCmdData CmdInfo = new AEBusCmdData(0xF8);//OP
            CmdInfo.SubCommand = 0x46;//SubOp
            // Selector 2 separates the burst status from the plain status, which is requested with
            // selector 1.
            CmdInfo.WriteUShort(2);
            int result = Comm.Execute(CmdInfo, true);

            if (result != 0)
                return result;
            freqError = BitConverter.ToUInt16(CmdInfo.ReceivedData, 0);
            dutyError = BitConverter.ToUInt16(CmdInfo.ReceivedData, 2);
            freqWarning = CmdInfo.ReceivedData[4];
            dutyWarning = CmdInfo.ReceivedData[5];
            freqFault = CmdInfo.ReceivedData[6];
            dutyFault = CmdInfo.ReceivedData[7];
            return result;
        }
        // Reads a 16-bit sample count through subcommand 0x47. Because count is a ref parameter,
        // it keeps the caller's value when the exchange fails.
        public virtual int GetStatisticsPulseFreqDutySampleCount(ref ushort count)
        {

            // No selector payload is written; the subcommand alone identifies the value.
            AEBusCmdData CmdInfo = new AEBusCmdData(0xF8);//OP
            CmdInfo.SubCommand = 0x47;//SubOp
            int result = Comm.Execute(CmdInfo, true);

            if (result != 0)
                return result;
            count = BitConverter.ToUInt16(CmdInfo.ReceivedData, 0);
            return result;
        }
        // Subcommand 0x48 with no payload returns one UInt16 at offset 0. As an out parameter it
        // is zeroed first, so failure yields 0.
        public virtual int GetUserCardLowScale(out ushort lowScale)
        {
            lowScale = 0;

            AEBusCmdData CmdInfo = new AEBusCmdData(0xF8);//OP
            CmdInfo.SubCommand = 0x48;//SubOp
            int result = Comm.Execute(CmdInfo, true);

            if (result != 0)
                return result;
            lowScale = BitConverter.ToUInt16(CmdInfo.ReceivedData, 0);
            return result;
        }
        // Subcommand 0x49 also serves the two mask-time getters below; selector 0 asks for the
        // mask mode rather than a time.
        public virtual int GetStatisticsPulseMaskMode(ref ushort mode)
        {

            AEBusCmdData CmdInfo = new AEBusCmdData(0xF8);//OP
            CmdInfo.SubCommand = 0x49;//SubOp
            CmdInfo.WriteUShort(0);
            int result = Comm.Execute(CmdInfo, true);

            if (result != 0)
                return result;
            mode = BitConverter.ToUInt16(CmdInfo.ReceivedData, 0);
            return result;
        }
        // Maps (state, mode) to a selector for subcommand 0x49: state 1 with mode 0 sends 1, state
        // 1 with any other mode sends 5, any other state with mode 0 sends 3, and anything else
        // sends 7. For example state 0, mode 2 falls to the last branch and sends 7.
        public virtual int GetRequestedStatisticsPulseMaskTime(ref ushort time, int state, int mode)
        {

            AEBusCmdData CmdInfo = new AEBusCmdData(0xF8);//OP
            CmdInfo.SubCommand = 0x49;//SubOp
            // Only state 1 counts as the first state; 0, negative or larger values all take the
            // else branch.
            if (state == 1)
            {
                if (mode == 0)
                {
                    CmdInfo.WriteUShort(1);
                }
                else
                {
                    CmdInfo.WriteUShort(5);
                }
            }
            else
            {
                if (mode == 0)
                {
                    CmdInfo.WriteUShort(3);
                }
                else
                {
                    CmdInfo.WriteUShort(7);
                }
            }
            // The reply is one UInt16 at offset 0 regardless of which selector was sent.
            int result = Comm.Execute(CmdInfo, true);

            if (result != 0)
                return result;
            time = BitConverter.ToUInt16(CmdInfo.ReceivedData, 0);
            return result;
        }
        // Same mapping shape as the requested-time getter, but each selector is one higher: 2, 6,
        // 4 and 8. State 1 with mode 0 sends 2, and state 3 with mode 1 sends 8, because any state
        // other than 1 and any nonzero mode fall to their else branches.
        public virtual int GetActualStatisticsPulseMaskTime(ref ushort time, int state, int mode)
        {

            AEBusCmdData CmdInfo = new AEBusCmdData(0xF8);//OP
            CmdInfo.SubCommand = 0x49;//SubOp
            if (state == 1)
            {
                if (mode == 0)
                {
                    CmdInfo.WriteUShort(2);
                }
                else
                {
                    CmdInfo.WriteUShort(6);
                }
            }
            else
            {
                if (mode == 0)
                {
                    CmdInfo.WriteUShort(4);
                }
                else
                {
                    CmdInfo.WriteUShort(8);
                }
            }
            // The reply is one UInt16 at offset 0 regardless of which selector was sent.
            int result = Comm.Execute(CmdInfo, true);

            if (result != 0)
                return result;
            time = BitConverter.ToUInt16(CmdInfo.ReceivedData, 0);
            return result;
        }
        // Subcommand 0x4A with selector 1 returns the sample rate as one UInt16 at offset 0; the
        // ref value is untouched on failure.
        public virtual int GetStatisticsSampleRate(ref ushort rate)
        {

            AEBusCmdData CmdInfo = new AEBusCmdData(0xF8);//OP
            CmdInfo.SubCommand = 0x4A;//SubOp
            CmdInfo.WriteUShort(1);
            int result = Comm.Execute(CmdInfo, true);

            if (result != 0)
                return result;
            rate = BitConverter.ToUInt16(CmdInfo.ReceivedData, 0);
            return result;
        }
        // Subcommand 0x4B is shared with the pulsing count below; selector 1 returns the general
        // statistics sample count.
        public virtual int GetStatisticsSampleCount(ref ushort count)
        {

            AEBusCmdData CmdInfo = new AEBusCmdData(0xF8);//OP
            CmdInfo.SubCommand = 0x4B;//SubOp
            CmdInfo.WriteUShort(1);
            int result = Comm.Execute(CmdInfo, true);

            if (result != 0)
                return result;
            count = BitConverter.ToUInt16(CmdInfo.ReceivedData, 0);
            return result;
        }
        // Same subcommand 0x4B as the general count; selector 2 returns the pulsing-specific count
        // instead.
        public virtual int GetStatisticsPulsingSampleCount(ref ushort count)
        {

            AEBusCmdData CmdInfo = new AEBusCmdData(0xF8);//OP
            CmdInfo.SubCommand = 0x4B;//SubOp
            CmdInfo.WriteUShort(2);
            int result = Comm.Execute(CmdInfo, true);

            if (result != 0)
                return result;
            count = BitConverter.ToUInt16(CmdInfo.ReceivedData, 0);
            return result;
        }
        // Subcommand 0x4C holds the fast-ignition group, addressed by selector: 1 start delay, 2
        // maximum tuning count, 3 tuning step time, 4 step minimum, 5 step maximum, and 6 and 7
        // for the state-0 delay and step time. Every value in this group is read as a 4-byte
        // UInt32.
        public virtual int GetFastIgnitionStartDelay(ref uint delay)
        {

            AEBusCmdData CmdInfo = new AEBusCmdData(0xF8);//OP
            CmdInfo.SubCommand = 0x4C;//SubOp
            CmdInfo.WriteUShort(1);
            int result = Comm.Execute(CmdInfo, true);

            if (result != 0)
                return result;
            delay = BitConverter.ToUInt32(CmdInfo.ReceivedData, 0);
            return result;
        }
        // State-aware overload: state 0 sends selector 6, and any other state sends 1, which is
        // the same request the parameterless overload above makes. So GetFastIgnitionStartDelay(1,
        // ref d) and GetFastIgnitionStartDelay(ref d) read the same value.
        public virtual int GetFastIgnitionStartDelay(int state, ref uint delay)
        {

            AEBusCmdData CmdInfo = new AEBusCmdData(0xF8);//OP
            CmdInfo.SubCommand = 0x4C;//SubOp
            if (state == 0)
            {
                CmdInfo.WriteUShort(6);
            }
            else
            {
                CmdInfo.WriteUShort(1);
            }
            int result = Comm.Execute(CmdInfo, true);

            if (result != 0)
                return result;
            // The reply is read as a 4-byte UInt32 at offset 0.
            delay = BitConverter.ToUInt32(CmdInfo.ReceivedData, 0);
            return result;
        }
        // Selector 2 of the fast-ignition group; the 4-byte reply lands in count only when Execute
        // returns 0.
        public virtual int GetFastIgnitionMaxTuningCount(ref uint count)
        {

            AEBusCmdData CmdInfo = new AEBusCmdData(0xF8);//OP
            CmdInfo.SubCommand = 0x4C;//SubOp
            CmdInfo.WriteUShort(2);
            int result = Comm.Execute(CmdInfo, true);

            if (result != 0)
                return result;
            count = BitConverter.ToUInt32(CmdInfo.ReceivedData, 0);
            return result;
        }
        // Selector 3 of the fast-ignition group, which is also what the state-aware overload below
        // sends for any state other than 0.
        public virtual int GetFastIgnitionTuningStepTime(ref uint time)
        {

            AEBusCmdData CmdInfo = new AEBusCmdData(0xF8);//OP
            CmdInfo.SubCommand = 0x4C;//SubOp
            CmdInfo.WriteUShort(3);
            int result = Comm.Execute(CmdInfo, true);

            if (result != 0)
                return result;
            time = BitConverter.ToUInt32(CmdInfo.ReceivedData, 0);
            return result;
        }
        // State 0 sends selector 7; every other state value sends 3, matching the parameterless
        // overload.
        public virtual int GetFastIgnitionTuningStepTime(int state, ref uint time)
        {

            AEBusCmdData CmdInfo = new AEBusCmdData(0xF8);//OP
            CmdInfo.SubCommand = 0x4C;//SubOp
            if (state == 0)
            {
                CmdInfo.WriteUShort(7);
            }
            else
            {
                CmdInfo.WriteUShort(3);
            }
            int result = Comm.Execute(CmdInfo, true);

            if (result != 0)
                return result;
            time = BitConverter.ToUInt32(CmdInfo.ReceivedData, 0);
            return result;
        }
        // Selector 4 of subcommand 0x4C returns the lower step bound as a UInt32.
        public virtual int GetFastIgnitionStepMinimum(ref uint minimum)
        {

            AEBusCmdData CmdInfo = new AEBusCmdData(0xF8);//OP
            CmdInfo.SubCommand = 0x4C;//SubOp
            CmdInfo.WriteUShort(4);
            int result = Comm.Execute(CmdInfo, true);

            if (result != 0)
                return result;
            minimum = BitConverter.ToUInt32(CmdInfo.ReceivedData, 0);
            return result;
        }
        // Selector 5 of subcommand 0x4C returns the upper step bound as a UInt32.
        public virtual int GetFastIgnitionStepMaximum(ref uint maximum)
        {

            AEBusCmdData CmdInfo = new AEBusCmdData(0xF8);//OP
            CmdInfo.SubCommand = 0x4C;//SubOp
            CmdInfo.WriteUShort(5);
            int result = Comm.Execute(CmdInfo, true);

            if (result != 0)
                return result;
            maximum = BitConverter.ToUInt32(CmdInfo.ReceivedData, 0);
            return result;
        }
        // Unlike most getters, the caller's mode is written unchanged as the selector for
        // subcommand 0x4D, so the valid range of mode is whatever the device accepts. The reply
        // holds three UInt16 values at offsets 0, 2 and 4, so at least six bytes are needed.
        public virtual int GetPulsingMeasurementDelays(ushort mode, out ushort minimum, out ushort maximum, out ushort inflection)
        {

            // All three outputs are zeroed so they are defined even when Execute fails.
            minimum = 0;
            maximum = 0;
            inflection = 0;

            AEBusCmdData CmdInfo = new AEBusCmdData(0xF8);//OP
            CmdInfo.SubCommand = 0x4D;//SubOp
            CmdInfo.WriteUShort(mode);
            int result = Comm.Execute(CmdInfo, true);

            if (result != 0)
                return result;
            minimum = BitConverter.ToUInt16(CmdInfo.ReceivedData, 0);
            maximum = BitConverter.ToUInt16(CmdInfo.ReceivedData, 2);
            inflection = BitConverter.ToUInt16(CmdInfo.ReceivedData, 4);
            return result;
        }
        // Subcommand 0x4E selector: state 1 sends 1, state 0 sends 2, and any other value such as
        // -1 or 5 sends 0. This is a three-way choice, not the two-way split used elsewhere.
        public virtual int GetFrequencyStepDirection(int state, ref ushort dir)
        {

            AEBusCmdData CmdInfo = new AEBusCmdData(0xF8);//OP
            CmdInfo.SubCommand = 0x4E;//SubOp
            if (state == 1)
            {
                CmdInfo.WriteUShort(1);
            }
            else
                if (state == 0)
            {
                CmdInfo.WriteUShort(2);
            }
            else
            {
                CmdInfo.WriteUShort(0);
            }
            int result = Comm.Execute(CmdInfo, true);

            if (result != 0)
                return result;
            dir = BitConverter.ToUInt16(CmdInfo.ReceivedData, 0);
            return result;
        }
        // Subcommand 0x51 with no payload returns one UInt16 mode at offset 0.
        public virtual int GetGammaAverageMaskMode(ref ushort mode)
        {

            AEBusCmdData CmdInfo = new AEBusCmdData(0xF8);//OP
            CmdInfo.SubCommand = 0x51;//SubOp
            int result = Comm.Execute(CmdInfo, true);

            if (result != 0)
                return result;
            mode = BitConverter.ToUInt16(CmdInfo.ReceivedData, 0);
            return result;
        }
        // Subcommand 0x53 with selector 1 returns two UInt32 values, so the reply needs eight
        // bytes. Neither ref value is changed when Execute fails.
        public virtual int GetSweepSkipFrequencyRange(ref uint minimum, ref uint maximum)
        {

            AEBusCmdData CmdInfo = new AEBusCmdData(0xF8);//OP
            CmdInfo.SubCommand = 0x53;//SubOp
            CmdInfo.WriteUShort(1);
            int result = Comm.Execute(CmdInfo, true);

            if (result != 0)
                return result;
            // The minimum is at offset 0 and the maximum at offset 4.
            minimum = BitConverter.ToUInt32(CmdInfo.ReceivedData, 0);
            maximum = BitConverter.ToUInt32(CmdInfo.ReceivedData, 4);
            return result;
        }
        // Subcommand 0x56 with no payload returns one UInt16 at offset 0.
        public virtual int GetStatisticsAcquisitionMode(ref ushort mode)
        {

            AEBusCmdData CmdInfo = new AEBusCmdData(0xF8);//OP
            CmdInfo.SubCommand = 0x56;//SubOp
            int result = Comm.Execute(CmdInfo, true);

            if (result != 0)
                return result;
            mode = BitConverter.ToUInt16(CmdInfo.ReceivedData, 0);
            return result;
        }
        // Subcommand 0x57 serves both pulse-boost values: selector 0 returns the time and selector
        // 1 the voltage, each as one UInt16.
        public virtual int GetPulseBoostTime(out ushort time)
        {
            time = 0;

            AEBusCmdData CmdInfo = new AEBusCmdData(0xF8);//OP
            CmdInfo.SubCommand = 0x57;//SubOp
            CmdInfo.WriteUShort(0);
            int result = Comm.Execute(CmdInfo, true);

            if (result != 0)
                return result;
            time = BitConverter.ToUInt16(CmdInfo.ReceivedData, 0);
            return result;
        }
        // Selector 1 of subcommand 0x57; the voltage is zeroed first so a failed exchange yields
        // 0.
        public virtual int GetPulseBoostVoltage(out ushort voltage)
        {

            voltage = 0;

            AEBusCmdData CmdInfo = new AEBusCmdData(0xF8);//OP
            CmdInfo.SubCommand = 0x57;//SubOp
            CmdInfo.WriteUShort(1);
            int result = Comm.Execute(CmdInfo, true);

            if (result != 0)
                return result;
            voltage = BitConverter.ToUInt16(CmdInfo.ReceivedData, 0);
            return result;
        }
        // Subcommand 0x59 takes a two-byte payload: a parameter index, then a state byte. Here
        // index 0 is sent. State 0 sends state byte 2 and any other state sends 0, so state 1 and
        // state 7 read the same value.
        public virtual int GetModelBasedTuningMode(int state, ref uint mode)
        {

            AEBusCmdData CmdInfo = new AEBusCmdData(0xF8);//OP
            CmdInfo.SubCommand = 0x59;//SubOp
            // The index byte must be written before the state byte, because the payload is built
            // in write order.
            CmdInfo.WriteByte(0);
            if (state == 0)
            {
                CmdInfo.WriteByte(2);
            }
            else
            {
                CmdInfo.WriteByte(0);
            }
            int result = Comm.Execute(CmdInfo, true);

            if (result != 0)
                return result;
            // All values under subcommand 0x59 are 4-byte words at offset 0; this one is read
            // unsigned.
            mode = BitConverter.ToUInt32(CmdInfo.ReceivedData, 0);
            return result;
        }
        // Index 1 under subcommand 0x59 with the same state-byte rule; the angle is read as an
        // unsigned word.
        public virtual int GetModelBasedReferenceAngle(int state, ref uint angle)
        {

            AEBusCmdData CmdInfo = new AEBusCmdData(0xF8);//OP
            CmdInfo.SubCommand = 0x59;//SubOp
            CmdInfo.WriteByte(1);
            if (state == 0)
            {
                CmdInfo.WriteByte(2);
            }
            else
            {
                CmdInfo.WriteByte(0);
            }
            int result = Comm.Execute(CmdInfo, true);

            if (result != 0)
                return result;
            angle = BitConverter.ToUInt32(CmdInfo.ReceivedData, 0);
            return result;
        }
        // Index 2 under subcommand 0x59, using the same state-byte rule.
        public virtual int GetModelBasedLoopCoefficient(int state, ref uint coefficient)
        {

            AEBusCmdData CmdInfo = new AEBusCmdData(0xF8);//OP
            CmdInfo.SubCommand = 0x59;//SubOp
            CmdInfo.WriteByte(2);
            if (state == 0)
            {
                CmdInfo.WriteByte(2);
            }
            else
            {
                CmdInfo.WriteByte(0);
            }
            int result = Comm.Execute(CmdInfo, true);

            if (result != 0)
                return result;
            coefficient = BitConverter.ToUInt32(CmdInfo.ReceivedData, 0);
            return result;
        }
        // Index 3 is decoded with ToInt32, so negative angles come through signed. For example,
        // reply bytes FF FF FF FF yield -1, not 4294967295.
        public virtual int GetModelBasedDetuneAngle(int state, ref int angle)
        {

            AEBusCmdData CmdInfo = new AEBusCmdData(0xF8);//OP
            CmdInfo.SubCommand = 0x59;//SubOp
            CmdInfo.WriteByte(3);
            if (state == 0)
            {
                CmdInfo.WriteByte(2);
            }
            else
            {
                CmdInfo.WriteByte(0);
            }
            int result = Comm.Execute(CmdInfo, true);

            if (result != 0)
                return result;
            angle = BitConverter.ToInt32(CmdInfo.ReceivedData, 0);
            return result;
        }
        // Index 4 under subcommand 0x59, read unsigned; state 0 sends state byte 2, otherwise 0.
        public virtual int GetModelBasedInitialGammaThreshold(int state, ref uint threshold)
        {

            AEBusCmdData CmdInfo = new AEBusCmdData(0xF8);//OP
            CmdInfo.SubCommand = 0x59;//SubOp
            CmdInfo.WriteByte(4);
            if (state == 0)
            {
                CmdInfo.WriteByte(2);
            }
            else
            {
                CmdInfo.WriteByte(0);
            }
            int result = Comm.Execute(CmdInfo, true);

            if (result != 0)
                return result;
            threshold = BitConverter.ToUInt32(CmdInfo.ReceivedData, 0);
            return result;
        }
        // Index 5 under subcommand 0x59 with the same two-byte payload.
        public virtual int GetModelBasedSteadyStateGammaThreshold(int state, ref uint threshold)
        {

            AEBusCmdData CmdInfo = new AEBusCmdData(0xF8);//OP
            CmdInfo.SubCommand = 0x59;//SubOp
            CmdInfo.WriteByte(5);
            if (state == 0)
            {
                CmdInfo.WriteByte(2);
            }
            else
            {
                CmdInfo.WriteByte(0);
            }
            int result = Comm.Execute(CmdInfo, true);

            if (result != 0)
                return result;
            threshold = BitConverter.ToUInt32(CmdInfo.ReceivedData, 0);
            return result;
        }
        // Index 6 under subcommand 0x59 with the same state-byte rule.
        public virtual int GetModelBasedSteadyStateGammaThresholdTimeout(int state, ref uint timeout)
        {

            AEBusCmdData CmdInfo = new AEBusCmdData(0xF8);//OP
            CmdInfo.SubCommand = 0x59;//SubOp
            CmdInfo.WriteByte(6);
            if (state == 0)
            {
                CmdInfo.WriteByte(2);
            }
            else
            {
                CmdInfo.WriteByte(0);
            }
            int result = Comm.Execute(CmdInfo, true);

            if (result != 0)
                return result;
            timeout = BitConverter.ToUInt32(CmdInfo.ReceivedData, 0);
            return result;
        }
        // Index 8 under subcommand 0x59 takes no state argument: the state byte is always 0. The
        // out value is zeroed, so failure yields 0.
        public virtual int GetModelBasedFastMode(out uint mode)
        {
            mode = 0;

            AEBusCmdData CmdInfo = new AEBusCmdData(0xF8);//OP
            CmdInfo.SubCommand = 0x59;//SubOp
            CmdInfo.WriteByte(8);
            CmdInfo.WriteByte(0);
            int result = Comm.Execute(CmdInfo, true);

            if (result != 0)
                return result;
            mode = BitConverter.ToUInt32(CmdInfo.ReceivedData, 0);
            return result;
        }
        // Index 0x0A under subcommand 0x59, read as an unsigned word.
        public virtual int GetGammaReferencePoint(int state, ref uint point)
        {

            AEBusCmdData CmdInfo = new AEBusCmdData(0xF8);//OP
            CmdInfo.SubCommand = 0x59;//SubOp
            CmdInfo.WriteByte(0x0A);
            if (state == 0)
            {
                CmdInfo.WriteByte(2);
            }
            else
            {
                CmdInfo.WriteByte(0);
            }
            int result = Comm.Execute(CmdInfo, true);

            if (result != 0)
                return result;
            point = BitConverter.ToUInt32(CmdInfo.ReceivedData, 0);
            return result;
        }
        // Index 0x0B returns a signed word, like the imaginary part read below with index 0x0C.
        public virtual int GetGammaReferenceReal(int state, ref int reference)
        {

            AEBusCmdData CmdInfo = new AEBusCmdData(0xF8);//OP
            CmdInfo.SubCommand = 0x59;//SubOp
            CmdInfo.WriteByte(0x0B);
            if (state == 0)
            {
                CmdInfo.WriteByte(2);
            }
            else
            {
                CmdInfo.WriteByte(0);
            }
            int result = Comm.Execute(CmdInfo, true);

            if (result != 0)
                return result;
            reference = BitConverter.ToInt32(CmdInfo.ReceivedData, 0);
            return result;
        }
        // Index 0x0C returns a signed word with the same state-byte rule.
        public virtual int GetGammaReferenceImaginary(int state, ref int reference)
        {

            AEBusCmdData CmdInfo = new AEBusCmdData(0xF8);//OP
            CmdInfo.SubCommand = 0x59;//SubOp
            CmdInfo.WriteByte(0x0C);
            if (state == 0)
            {
                CmdInfo.WriteByte(2);
            }
            else
            {
                CmdInfo.WriteByte(0);
            }
            int result = Comm.Execute(CmdInfo, true);

            if (result != 0)
                return result;
            reference = BitConverter.ToInt32(CmdInfo.ReceivedData, 0);
            return result;
        }
        // Subcommand 0x5D with selector 1 returns one UInt16 ramp time at offset 0; the ref value
        // is untouched on failure.
        public virtual int GetFixedFrequencyRampTime(ref ushort time)
        {

            AEBusCmdData CmdInfo = new AEBusCmdData(0xF8);//OP
            CmdInfo.SubCommand = 0x5D;//SubOp
            // This selector is written with WriteShort, the signed form, where the other getters
            // use WriteUShort or WriteByte.
            CmdInfo.WriteShort(1);
            int result = Comm.Execute(CmdInfo, true);

            if (result != 0)
                return result;
            time = BitConverter.ToUInt16(CmdInfo.ReceivedData, 0);
            return result;
        }
    }
}
