/*
 * Reads fast-ignition, pulse-measurement, statistics, user-card and model-based tuning settings
 * from the device, with one request per getter sent through Comm. Each getter builds a new
 * AEBusCmdData for command 0xF8 and sets a subcommand that picks the parameter group. For most
 * groups it also appends a selector that picks one item within the group. Comm.Execute sends the
 * request and fills ReceivedData. A nonzero status is returned at once; otherwise fixed byte
 * offsets of the reply are decoded with BitConverter into the caller's variables. The getters
 * share no state besides Comm, so they can be called in any order.
 */
using System;
using AECommLibrary;
using VFP.Forms.Main;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Input;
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
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;

namespace VFP.Devices
{
    partial class Device_7434761_A00 : AEDevice,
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
        // Subcommand 0x3E carries no selector bytes, and the reply's first two bytes hold the
        // value. CurrentSweepTime is a ref parameter, so a failed call leaves the caller's value
        // as it was. The out-based getters further down behave differently: they zero their
        // outputs first.
        public virtual int GetFastIgnitionSweepTime(ref ushort CurrentSweepTime)
        {
            AEBusCmdData cmd_data = new AEBusCmdData(0xF8);
            cmd_data.SubCommand = 0x3E;
            // Execute sends the request and, on success, leaves the reply payload in
            // cmd_data.ReceivedData. The status is passed straight back, so the caller sees Comm's
            // own code rather than a decoded value.
            int status = Comm.Execute(cmd_data, true);
            if (status != 0)
            {
                return status;
            }
            // BitConverter reads in the host's byte order, so on a little-endian PC the reply
            // bytes 10 27 become 10000. It throws if ReceivedData holds fewer than two bytes.
            CurrentSweepTime = BitConverter.ToUInt16(cmd_data.ReceivedData, 0);
            return status;
        }

        // Mirrors GetFastIgnitionSweepTime with subcommand 0x3F. A nonzero status leaves
        // CurrentRampTime unchanged.
        public virtual int GetFastIgnitionRampTime(ref ushort CurrentRampTime)
        {
            AEBusCmdData cmd_data = new AEBusCmdData(0xF8);
            cmd_data.SubCommand = 0x3F;
            int status = Comm.Execute(cmd_data, true);
            if (status != 0)
            {
                return status;
            }
            CurrentRampTime = BitConverter.ToUInt16(cmd_data.ReceivedData, 0);
            return status;
        }

        // Reads two 16-bit times from one reply: state 1 at offset 0 and state 0 at offset 2. The
        // reply must therefore hold at least four bytes.
        public virtual int GetFrequencyEdgeRampTime(out ushort state1Time, out ushort state0Time)
        {
            // Out parameters must be assigned before any return, so both start at 0. That 0 is
            // what the caller sees when Execute fails.
            state1Time = 0;
            state0Time = 0;
            AEBusCmdData cmd_data = new AEBusCmdData(0xF8);
            cmd_data.SubCommand = 0x40;
            // This selector is a single byte, whereas most selectors in this group are written as
            // two-byte ushorts. Changing its width changes the request the device receives.
            cmd_data.WriteByte(0x1);
            int status = Comm.Execute(cmd_data, true);
            if (status != 0)
            {
                return status;
            }
            state1Time = BitConverter.ToUInt16(cmd_data.ReceivedData, 0);
            state0Time = BitConverter.ToUInt16(cmd_data.ReceivedData, 2);
            return status;
        }

        // Subcommand 0x41 returns measured pulsing data for the source chosen by the ushort
        // selector. Selectors 0, 1 and 2 share one layout: a 32-bit frequency at offset 0 followed
        // by a 16-bit duty cycle at offset 4.
        public virtual int GetMeasuredPulsingParametersPSyncIn(out uint frequency, out ushort dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;
            AEBusCmdData cmd_data = new AEBusCmdData(0xF8);
            cmd_data.SubCommand = 0x41;
            // Selector 0 picks the PSync input; selectors 1 and 2 are used by the two getters that
            // follow.
            cmd_data.WriteUShort(0x0000);
            int status = Comm.Execute(cmd_data, true);
            if (status != 0)
            {
                return status;
            }
            // Example: reply bytes 40 42 0F 00 F4 01 decode on a little-endian host to frequency
            // 1000000 and duty cycle 500.
            frequency = BitConverter.ToUInt32(cmd_data.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(cmd_data.ReceivedData, 4);
            return status;
        }

        // Identical to the PSync-in getter except for selector 1, so both decode the same six-byte
        // layout.
        public virtual int GetMeasuredPulsingParametersRFOutput(out uint frequency, out ushort dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;
            AEBusCmdData cmd_data = new AEBusCmdData(0xF8);
            cmd_data.SubCommand = 0x41;
            cmd_data.WriteUShort(0x0001);
            int status = Comm.Execute(cmd_data, true);
            if (status != 0)
            {
                return status;
            }
            frequency = BitConverter.ToUInt32(cmd_data.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(cmd_data.ReceivedData, 4);
            return status;
        }

        // Selector 2 of subcommand 0x41; the reply is decoded exactly as for selectors 0 and 1.
        public virtual int GetMeasuredPulsingParametersPSyncInBurst(out uint frequency, out ushort dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;
            AEBusCmdData cmd_data = new AEBusCmdData(0xF8);
            cmd_data.SubCommand = 0x41;
            cmd_data.WriteUShort(0x0002);
            int status = Comm.Execute(cmd_data, true);
            if (status != 0)
            {
                return status;
            }
            frequency = BitConverter.ToUInt32(cmd_data.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(cmd_data.ReceivedData, 4);
            return status;
        }

        // Selector 3 of subcommand 0x41 returns a different layout from selectors 0 to 2, so it
        // cannot share their decoding. The reply holds two 16-bit delays: state 1 at offset 0 and
        // state 0 at offset 2.
        public virtual int GetMeasuredPulsingParametersStateRFOutputDelays(out ushort state1Delay, out ushort state0Delay)
        {
            state1Delay = 0;
            state0Delay = 0;
            AEBusCmdData cmd_data = new AEBusCmdData(0xF8);
            cmd_data.SubCommand = 0x41;
            cmd_data.WriteUShort(0x0003);
            int status = Comm.Execute(cmd_data, true);
            if (status != 0)
            {
                return status;
            }
            state1Delay = BitConverter.ToUInt16(cmd_data.ReceivedData, 0);
            state0Delay = BitConverter.ToUInt16(cmd_data.ReceivedData, 2);
            return status;
        }

        // Subcommand 0x44 takes no selector. Because window is ref, a failed call keeps the
        // caller's previous value.
        public virtual int GetStatisticsTimeWindow(ref ushort window)
        {
            AEBusCmdData cmd_data = new AEBusCmdData(0xF8);
            cmd_data.SubCommand = 0x44;
            int status = Comm.Execute(cmd_data, true);
            if (status != 0)
            {
                return status;
            }
            window = BitConverter.ToUInt16(cmd_data.ReceivedData, 0);
            return status;
        }

        // Subcommand 0x45 holds the pulse warning thresholds, each returned as a 16-bit value at
        // offset 0. Selector 1 returns the frequency threshold, and selector 2, in the next
        // getter, returns the duty-cycle threshold.
        public virtual int GetPulseFrequencyWarningThreshold(out ushort threshold)
        {
            threshold = 0;
            AEBusCmdData cmd_data = new AEBusCmdData(0xF8);
            cmd_data.SubCommand = 0x45;
            cmd_data.WriteUShort(0x0001);
            int status = Comm.Execute(cmd_data, true);
            if (status != 0)
            {
                return status;
            }
            threshold = BitConverter.ToUInt16(cmd_data.ReceivedData, 0);
            return status;
        }

        // Same request as the frequency threshold getter but with selector 2. The threshold is
        // zeroed up front, so a failed call reports 0.
        public virtual int GetPulseDutyCycleWarningThreshold(out ushort threshold)
        {
            threshold = 0;
            AEBusCmdData cmd_data = new AEBusCmdData(0xF8);
            cmd_data.SubCommand = 0x45;
            cmd_data.WriteUShort(0x0002);
            int status = Comm.Execute(cmd_data, true);
            if (status != 0)
            {
                return status;
            }
            threshold = BitConverter.ToUInt16(cmd_data.ReceivedData, 0);
            return status;
        }

        // Decodes one nine-byte reply into seven outputs. The first two are 16-bit error values;
        // the other five are single-byte flags read directly by index without BitConverter.
        public virtual int GetPulsingMeasurementErrorsAndWarnings(out ushort freqError, out ushort dutyError, out byte freqWarning, out byte dutyWarning, out byte freqFault, out byte dutyFault, out byte hiPowerFault)
        {
            // All seven outputs are zeroed first so that every one is assigned on the early-return
            // path, as out parameters require.
            freqError = 0;
            dutyError = 0;
            freqWarning = 0;
            dutyWarning = 0;
            freqFault = 0;
            dutyFault = 0;
            hiPowerFault = 0;
            AEBusCmdData cmd_data = new AEBusCmdData(0xF8);
            cmd_data.SubCommand = 0x46;
            cmd_data.WriteUShort(0x0001);
            int status = Comm.Execute(cmd_data, true);
            if (status != 0)
            {
                return status;
            }
            // Offsets 0 and 2 carry the frequency and duty-cycle error words. The byte fields
            // start at 4, so the reply lays out the words first and the flags after.
            freqError = BitConverter.ToUInt16(cmd_data.ReceivedData, 0);
            dutyError = BitConverter.ToUInt16(cmd_data.ReceivedData, 2);
            // Bytes 4 to 8 map in order to frequency warning, duty warning, frequency fault, duty
            // fault and high-power fault. Indexing past the end of a shorter reply throws
            // IndexOutOfRangeException.
            freqWarning = cmd_data.ReceivedData[4];
            dutyWarning = cmd_data.ReceivedData[5];
            freqFault = cmd_data.ReceivedData[6];
            dutyFault = cmd_data.ReceivedData[7];
            hiPowerFault = cmd_data.ReceivedData[8];
            return status;
        }

        // Subcommand 0x47 takes no selector. The count is a 16-bit value at offset 0, and a failed
        // call leaves the caller's count unchanged.
        public virtual int GetStatisticsPulseFreqDutySampleCount(ref ushort count)
        {
            AEBusCmdData cmd_data = new AEBusCmdData(0xF8);
            cmd_data.SubCommand = 0x47;
            int status = Comm.Execute(cmd_data, true);
            if (status != 0)
            {
                return status;
            }
            count = BitConverter.ToUInt16(cmd_data.ReceivedData, 0);
            return status;
        }

        // Subcommand 0x48 takes no selector. Unlike the ref getters, lowScale is reset to 0 before
        // the request, so a failure reports 0 rather than the old value.
        public virtual int GetUserCardLowScale(out ushort lowScale)
        {
            lowScale = 0;
            AEBusCmdData cmd_data = new AEBusCmdData(0xF8);
            cmd_data.SubCommand = 0x48;
            int status = Comm.Execute(cmd_data, true);
            if (status != 0)
            {
                return status;
            }
            lowScale = BitConverter.ToUInt16(cmd_data.ReceivedData, 0);
            return status;
        }

        // Subcommand 0x49 groups the statistics pulse mask settings. Selector 0 returns the mask
        // mode; selectors 1 to 8 are used by the requested and actual mask-time getters below.
        public virtual int GetStatisticsPulseMaskMode(ref ushort mode)
        {
            AEBusCmdData cmd_data = new AEBusCmdData(0xF8);
            cmd_data.SubCommand = 0x49;
            cmd_data.WriteUShort(0x0000);
            int status = Comm.Execute(cmd_data, true);
            if (status != 0)
            {
                return status;
            }
            mode = BitConverter.ToUInt16(cmd_data.ReceivedData, 0);
            return status;
        }

        // Builds the 0x49 selector from state and mode. The requested times use the odd selectors
        // 1, 3, 5 and 7; the actual-time getter uses the even ones.
        public virtual int GetRequestedStatisticsPulseMaskTime(ref ushort time, int state, int mode)
        {
            AEBusCmdData cmd_data = new AEBusCmdData(0xF8);
            cmd_data.SubCommand = 0x49;
            // Only state 1 takes this branch. State 0 and any other value fall to the else branch
            // and are treated the same.
            if (state == 1)
            {
                if (mode == 0)
                {
                    cmd_data.WriteUShort(0x0001);
                }
                else
                {
                    // Any nonzero mode picks the second selector, so mode 2 behaves like mode 1.
                    // Example: state 1 with mode 1 sends 0x0005.
                    cmd_data.WriteUShort(0x0005);
                }
            }
            else
            {
                // Example: state 0 with mode 0 sends 0x0003, and state 0 with mode 1 sends 0x0007.
                if (mode == 0)
                {
                    cmd_data.WriteUShort(0x0003);
                }
                else
                {
                    cmd_data.WriteUShort(0x0007);
                }
            }
            int status = Comm.Execute(cmd_data, true);
            if (status != 0)
            {
                return status;
            }
            time = BitConverter.ToUInt16(cmd_data.ReceivedData, 0);
            return status;
        }

        // Uses the requested-time mapping shifted up by one. State 1 gives 2 or 6, and any other
        // state gives 4 or 8, depending on whether mode is 0.
        public virtual int GetActualStatisticsPulseMaskTime(ref ushort time, int state, int mode)
        {
            AEBusCmdData cmd_data = new AEBusCmdData(0xF8);
            cmd_data.SubCommand = 0x49;
            // Example: state 1 with mode 0 sends 0x0002. State 0 with mode 3 sends 0x0008, because
            // every nonzero mode counts as the second mode.
            if (state == 1)
            {
                if (mode == 0)
                {
                    cmd_data.WriteUShort(0x0002);
                }
                else
                {
                    cmd_data.WriteUShort(0x0006);
                }
            }
            else
            {
                if (mode == 0)
                {
                    cmd_data.WriteUShort(0x0004);
                }
                else
                {
                    cmd_data.WriteUShort(0x0008);
                }
            }
            int status = Comm.Execute(cmd_data, true);
            if (status != 0)
            {
                return status;
            }
            time = BitConverter.ToUInt16(cmd_data.ReceivedData, 0);
            return status;
        }

        // Subcommand 0x4A with selector 1. The rate comes back as a 16-bit value at offset 0 and
        // is left unchanged on failure.
        public virtual int GetStatisticsSampleRate(ref ushort rate)
        {
            AEBusCmdData cmd_data = new AEBusCmdData(0xF8);
            cmd_data.SubCommand = 0x4A;
            cmd_data.WriteUShort(0x0001);
            int status = Comm.Execute(cmd_data, true);
            if (status != 0)
            {
                return status;
            }
            rate = BitConverter.ToUInt16(cmd_data.ReceivedData, 0);
            return status;
        }

        // Subcommand 0x4B holds statistics sample counts. Selector 1 here and selector 2 in the
        // pulsing variant below return separate counts with the same 16-bit layout.
        public virtual int GetStatisticsSampleCount(ref ushort count)
        {
            AEBusCmdData cmd_data = new AEBusCmdData(0xF8);
            cmd_data.SubCommand = 0x4B;
            cmd_data.WriteUShort(0x0001);
            int status = Comm.Execute(cmd_data, true);
            if (status != 0)
            {
                return status;
            }
            count = BitConverter.ToUInt16(cmd_data.ReceivedData, 0);
            return status;
        }

        // Differs from GetStatisticsSampleCount only in using selector 2.
        public virtual int GetStatisticsPulsingSampleCount(ref ushort count)
        {
            AEBusCmdData cmd_data = new AEBusCmdData(0xF8);
            cmd_data.SubCommand = 0x4B;
            cmd_data.WriteUShort(0x0002);
            int status = Comm.Execute(cmd_data, true);
            if (status != 0)
            {
                return status;
            }
            count = BitConverter.ToUInt16(cmd_data.ReceivedData, 0);
            return status;
        }

        // Subcommand 0x4C holds the fast-ignition tuning parameters, picked by selectors 1 through
        // 5 across this getter and the next four. Each returns a 32-bit unsigned value at offset
        // 0, so the reply needs four bytes.
        public virtual int GetFastIgnitionStartDelay(ref uint delay)
        {
            AEBusCmdData cmd_data = new AEBusCmdData(0xF8);
            cmd_data.SubCommand = 0x4C;
            // Selector 1 picks the start delay. A different selector would read another
            // fast-ignition parameter with the same layout, and nothing in the reply would reveal
            // the mix-up.
            cmd_data.WriteUShort(0x0001);
            int status = Comm.Execute(cmd_data, true);
            if (status != 0)
            {
                return status;
            }
            delay = BitConverter.ToUInt32(cmd_data.ReceivedData, 0);
            return status;
        }

        // Selector 2 of subcommand 0x4C, decoded as a 32-bit value. For example, bytes 0A 00 00 00
        // give 10 on a little-endian host.
        public virtual int GetFastIgnitionMaxTuningCount(ref uint count)
        {
            AEBusCmdData cmd_data = new AEBusCmdData(0xF8);
            cmd_data.SubCommand = 0x4C;
            cmd_data.WriteUShort(0x0002);
            int status = Comm.Execute(cmd_data, true);
            if (status != 0)
            {
                return status;
            }
            count = BitConverter.ToUInt32(cmd_data.ReceivedData, 0);
            return status;
        }

        // Selector 3 of subcommand 0x4C. Because time is ref, the previous value survives a failed
        // call.
        public virtual int GetFastIgnitionTuningStepTime(ref uint time)
        {
            AEBusCmdData cmd_data = new AEBusCmdData(0xF8);
            cmd_data.SubCommand = 0x4C;
            cmd_data.WriteUShort(0x0003);
            int status = Comm.Execute(cmd_data, true);
            if (status != 0)
            {
                return status;
            }
            time = BitConverter.ToUInt32(cmd_data.ReceivedData, 0);
            return status;
        }

        // Selector 4 of subcommand 0x4C, paired with the maximum read by selector 5. The two are
        // fetched with separate requests, so a caller needing both must make two calls.
        public virtual int GetFastIgnitionStepMinimum(ref uint minimum)
        {
            AEBusCmdData cmd_data = new AEBusCmdData(0xF8);
            cmd_data.SubCommand = 0x4C;
            cmd_data.WriteUShort(0x0004);
            int status = Comm.Execute(cmd_data, true);
            if (status != 0)
            {
                return status;
            }
            minimum = BitConverter.ToUInt32(cmd_data.ReceivedData, 0);
            return status;
        }

        // Selector 5 of subcommand 0x4C, decoded like the minimum.
        public virtual int GetFastIgnitionStepMaximum(ref uint maximum)
        {
            AEBusCmdData cmd_data = new AEBusCmdData(0xF8);
            cmd_data.SubCommand = 0x4C;
            cmd_data.WriteUShort(0x0005);
            int status = Comm.Execute(cmd_data, true);
            if (status != 0)
            {
                return status;
            }
            maximum = BitConverter.ToUInt32(cmd_data.ReceivedData, 0);
            return status;
        }

        // Subcommand 0x4D takes no selector and returns three 16-bit delays in one six-byte reply.
        public virtual int GetPulsingMeasurementDelays(out ushort minimum, out ushort maximum, out ushort inflection)
        {
            minimum = 0;
            maximum = 0;
            inflection = 0;
            AEBusCmdData cmd_data = new AEBusCmdData(0xF8);
            cmd_data.SubCommand = 0x4D;
            int status = Comm.Execute(cmd_data, true);
            if (status != 0)
            {
                return status;
            }
            // Offsets 0, 2 and 4 map to minimum, maximum and inflection in that order, and the
            // three values are copied as received.
            minimum = BitConverter.ToUInt16(cmd_data.ReceivedData, 0);
            maximum = BitConverter.ToUInt16(cmd_data.ReceivedData, 2);
            inflection = BitConverter.ToUInt16(cmd_data.ReceivedData, 4);
            return status;
        }

        // Maps state to the 0x4E selector: state 1 sends 0x0001 and state 0 sends 0x0002.
        public virtual int GetFrequencyStepDirection(int state, ref ushort dir)
        {
            AEBusCmdData cmd_data = new AEBusCmdData(0xF8);
            cmd_data.SubCommand = 0x4E;
            if (state == 1)
            {
                cmd_data.WriteUShort(0x0001);
            }
            else if (state == 0)
            {
                cmd_data.WriteUShort(0x0002);
            }
            else
            {
                // Any state other than 0 or 1, for example 5 or -1, falls through to here and
                // sends selector 0.
                cmd_data.WriteUShort(0x0000);
            }
            int status = Comm.Execute(cmd_data, true);
            if (status != 0)
            {
                return status;
            }
            dir = BitConverter.ToUInt16(cmd_data.ReceivedData, 0);
            return status;
        }

        // Subcommand 0x53 with selector 1 returns both bounds of the skip range in one eight-byte
        // reply.
        public virtual int GetSweepSkipFrequencyRange(ref uint minimum, ref uint maximum)
        {
            AEBusCmdData cmd_data = new AEBusCmdData(0xF8);
            cmd_data.SubCommand = 0x53;
            cmd_data.WriteUShort(0x0001);
            int status = Comm.Execute(cmd_data, true);
            if (status != 0)
            {
                return status;
            }
            // The minimum sits at offset 0 and the maximum at offset 4, each a 32-bit value.
            // Neither ref output is written before the status check, so both keep their old values
            // if Execute fails.
            minimum = BitConverter.ToUInt32(cmd_data.ReceivedData, 0);
            maximum = BitConverter.ToUInt32(cmd_data.ReceivedData, 4);
            return status;
        }

        // Subcommand 0x56 takes no selector; mode is a 16-bit value at offset 0.
        public virtual int GetStatisticsAcquisitionMode(ref ushort mode)
        {
            AEBusCmdData cmd_data = new AEBusCmdData(0xF8);
            cmd_data.SubCommand = 0x56;
            int status = Comm.Execute(cmd_data, true);
            if (status != 0)
            {
                return status;
            }
            mode = BitConverter.ToUInt16(cmd_data.ReceivedData, 0);
            return status;
        }

        // Unlike the fixed selectors elsewhere, the caller supplies the 0x58 selector. num is
        // zeroed first and then receives a 32-bit value from offset 0.
        public virtual int GetUserCardNumberExternalFeedbackInputs(ushort externalReg, out uint num)
        {
            num = 0;
            AEBusCmdData cmd_data = new AEBusCmdData(0xF8);
            cmd_data.SubCommand = 0x58;
            // externalReg is sent unchanged as the two-byte selector, so its value alone decides
            // which reply the device returns.
            cmd_data.WriteUShort(externalReg);
            int status = Comm.Execute(cmd_data, true);
            if (status != 0)
            {
                return status;
            }
            num = BitConverter.ToUInt32(cmd_data.ReceivedData, 0);
            return status;
        }

        // Subcommand 0x59 reads model-based tuning parameters with a two-byte request. The first
        // byte picks the parameter. The second byte is 2 when state is 0 and 0 for any other
        // state.
        public virtual int GetModelBasedTuningMode(int state, ref uint mode)
        {
            AEBusCmdData cmd_data = new AEBusCmdData(0xF8);
            cmd_data.SubCommand = 0x59;
            // Parameter byte 0 selects the tuning mode; the getters below use 1, 2, 3, 4, 7, 9,
            // 0xA, 0xB, 0xC and 0xD.
            cmd_data.WriteByte(0x0);
            // Example: state 0 sends bytes 00 02, while state 1, or any nonzero state such as 5,
            // sends 00 00.
            if (state == 0)
            {
                cmd_data.WriteByte(0x2);
            }
            else
            {
                cmd_data.WriteByte(0x0);
            }
            int status = Comm.Execute(cmd_data, true);
            if (status != 0)
            {
                return status;
            }
            mode = BitConverter.ToUInt32(cmd_data.ReceivedData, 0);
            return status;
        }

        // Same request as GetModelBasedTuningMode but with parameter byte 1. The angle is returned
        // as an unsigned 32-bit value.
        public virtual int GetModelBasedReferenceAngle(int state, ref uint angle)
        {
            AEBusCmdData cmd_data = new AEBusCmdData(0xF8);
            cmd_data.SubCommand = 0x59;
            cmd_data.WriteByte(0x1);
            if (state == 0)
            {
                cmd_data.WriteByte(0x2);
            }
            else
            {
                cmd_data.WriteByte(0x0);
            }
            int status = Comm.Execute(cmd_data, true);
            if (status != 0)
            {
                return status;
            }
            angle = BitConverter.ToUInt32(cmd_data.ReceivedData, 0);
            return status;
        }

        // Parameter byte 2 of subcommand 0x59; the coefficient is read as unsigned 32 bits from
        // offset 0.
        public virtual int GetModelBasedLoopCoefficient(int state, ref uint coefficient)
        {
            AEBusCmdData cmd_data = new AEBusCmdData(0xF8);
            cmd_data.SubCommand = 0x59;
            cmd_data.WriteByte(0x2);
            if (state == 0)
            {
                cmd_data.WriteByte(0x2);
            }
            else
            {
                cmd_data.WriteByte(0x0);
            }
            int status = Comm.Execute(cmd_data, true);
            if (status != 0)
            {
                return status;
            }
            coefficient = BitConverter.ToUInt32(cmd_data.ReceivedData, 0);
            return status;
        }

        // Parameter byte 3 of subcommand 0x59. Unlike the unsigned getters, the result is decoded
        // as a signed 32-bit value.
        public virtual int GetModelBasedDetuneAngle(int state, ref int angle)
        {
            AEBusCmdData cmd_data = new AEBusCmdData(0xF8);
            cmd_data.SubCommand = 0x59;
            cmd_data.WriteByte(0x3);
            if (state == 0)
            {
                cmd_data.WriteByte(0x2);
            }
            else
            {
                cmd_data.WriteByte(0x0);
            }
            int status = Comm.Execute(cmd_data, true);
            if (status != 0)
            {
                return status;
            }
            // ToInt32 keeps the sign. Bytes FF FF FF FF give -1 here but would give 4294967295
            // through ToUInt32, so the decoding must match the parameter's signedness.
            angle = BitConverter.ToInt32(cmd_data.ReceivedData, 0);
            return status;
        }

        // Parameter byte 4 of subcommand 0x59, decoded as unsigned.
        public virtual int GetModelBasedInitialGammaThreshold(int state, ref uint threshold)
        {
            AEBusCmdData cmd_data = new AEBusCmdData(0xF8);
            cmd_data.SubCommand = 0x59;
            cmd_data.WriteByte(0x4);
            if (state == 0)
            {
                cmd_data.WriteByte(0x2);
            }
            else
            {
                cmd_data.WriteByte(0x0);
            }
            int status = Comm.Execute(cmd_data, true);
            if (status != 0)
            {
                return status;
            }
            threshold = BitConverter.ToUInt32(cmd_data.ReceivedData, 0);
            return status;
        }

        // Parameter byte 7 of subcommand 0x59. It is decoded as signed 32 bits, like
        // GetModelBasedDetuneAngle, but it reads a separate parameter.
        public virtual int GetModelBasedDetuneAngleTenths(int state, ref int angle)
        {
            AEBusCmdData cmd_data = new AEBusCmdData(0xF8);
            cmd_data.SubCommand = 0x59;
            cmd_data.WriteByte(0x7);
            if (state == 0)
            {
                cmd_data.WriteByte(0x2);
            }
            else
            {
                cmd_data.WriteByte(0x0);
            }
            int status = Comm.Execute(cmd_data, true);
            if (status != 0)
            {
                return status;
            }
            angle = BitConverter.ToInt32(cmd_data.ReceivedData, 0);
            return status;
        }

        // Parameter byte 9 of subcommand 0x59. It is decoded as signed, so negative angles come
        // back with their sign.
        public virtual int GetModelBasedIgnitionDetuneAngle(int state, ref int angle)
        {
            AEBusCmdData cmd_data = new AEBusCmdData(0xF8);
            cmd_data.SubCommand = 0x59;
            cmd_data.WriteByte(0x9);
            if (state == 0)
            {
                cmd_data.WriteByte(0x2);
            }
            else
            {
                cmd_data.WriteByte(0x0);
            }
            int status = Comm.Execute(cmd_data, true);
            if (status != 0)
            {
                return status;
            }
            angle = BitConverter.ToInt32(cmd_data.ReceivedData, 0);
            return status;
        }

        // Parameter byte 0xA of subcommand 0x59, decoded as unsigned.
        public virtual int GetGammaReferencePoint(int state, ref uint point)
        {
            AEBusCmdData cmd_data = new AEBusCmdData(0xF8);
            cmd_data.SubCommand = 0x59;
            cmd_data.WriteByte(0xA);
            if (state == 0)
            {
                cmd_data.WriteByte(0x2);
            }
            else
            {
                cmd_data.WriteByte(0x0);
            }
            int status = Comm.Execute(cmd_data, true);
            if (status != 0)
            {
                return status;
            }
            point = BitConverter.ToUInt32(cmd_data.ReceivedData, 0);
            return status;
        }

        // Parameter byte 0xB of subcommand 0x59. The real part is signed and pairs with the
        // imaginary part from byte 0xC; each is fetched by its own request.
        public virtual int GetGammaReferenceReal(int state, ref int reference)
        {
            AEBusCmdData cmd_data = new AEBusCmdData(0xF8);
            cmd_data.SubCommand = 0x59;
            cmd_data.WriteByte(0xB);
            if (state == 0)
            {
                cmd_data.WriteByte(0x2);
            }
            else
            {
                cmd_data.WriteByte(0x0);
            }
            int status = Comm.Execute(cmd_data, true);
            if (status != 0)
            {
                return status;
            }
            // Signed decoding lets the real part be negative; for example, bytes 9C FF FF FF give
            // -100.
            reference = BitConverter.ToInt32(cmd_data.ReceivedData, 0);
            return status;
        }

        // Parameter byte 0xC of subcommand 0x59, decoded as signed like the real part.
        public virtual int GetGammaReferenceImaginary(int state, ref int reference)
        {
            AEBusCmdData cmd_data = new AEBusCmdData(0xF8);
            cmd_data.SubCommand = 0x59;
            cmd_data.WriteByte(0xC);
            if (state == 0)
            {
                cmd_data.WriteByte(0x2);
            }
            else
            {
                cmd_data.WriteByte(0x0);
            }
            int status = Comm.Execute(cmd_data, true);
            if (status != 0)
            {
                return status;
            }
            reference = BitConverter.ToInt32(cmd_data.ReceivedData, 0);
            return status;
        }

        // Parameter byte 0xD of subcommand 0x59, the last in this group; the duration is unsigned.
        public virtual int GetModelBasedIgnitionDuration(int state, ref uint duration)
        {
            AEBusCmdData cmd_data = new AEBusCmdData(0xF8);
            cmd_data.SubCommand = 0x59;
            cmd_data.WriteByte(0xD);
            if (state == 0)
            {
                cmd_data.WriteByte(0x2);
            }
            else
            {
                cmd_data.WriteByte(0x0);
            }
            int status = Comm.Execute(cmd_data, true);
            if (status != 0)
            {
                return status;
            }
            // As with every getter in this group, the value is written only after a zero status,
            // so a failed call leaves the caller's duration unchanged.
            duration = BitConverter.ToUInt32(cmd_data.ReceivedData, 0);
            return status;
        }
    }
}
