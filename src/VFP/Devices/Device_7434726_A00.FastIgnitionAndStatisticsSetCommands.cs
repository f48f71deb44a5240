/*
 * Builds and sends binary commands to the generator for fast-DAQ control, power and frequency edge
 * ramping, fast ignition, pulse statistics, model-based tuning and related settings. It also reads
 * back identification strings, a CEX phase offset and a tuning timeout. Each setter in the first
 * group creates an AEBusCmdData on command 0x76, sets a SubCommand number that picks the setting,
 * appends payload fields in a fixed order, and returns whatever Comm.Execute reports. Several
 * subcommands are shared by more than one method, and a leading selector word or byte decides
 * which parameter is meant, so the order of the Write calls is the wire layout. The getters send a
 * one-byte extension, return early on a nonzero result, and only then decode ReceivedData into the
 * ref argument. No state is kept between calls, because each method builds its own command object.
 */
using System;
using System.Windows.Forms;

namespace VFP.Devices
{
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
        // Subcommand 55 carries a fixed leading word of 4 followed by the rate as a full 32-bit
        // uint, so rates above 65535 are not truncated. Comm.Execute's return code is passed back
        // unchanged.
        public virtual int SetFastDAQSampleRate(uint rate)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);
            cmdData.SubCommand = 55;
            cmdData.WriteUShort(4);
            cmdData.WriteUInt(rate);

            return Comm.Execute(cmdData, true);
        }

        // Packs the three flags into one 16-bit control word for subcommand 56, with one bit per
        // flag, so any combination goes out in a single command. For example, acquireData and
        // stopAcquisition both true give 0x05, and all three false send 0.
        public virtual int SetFastDAQControl(bool acquireData, bool forceTrigger, bool stopAcquisition)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);
            cmdData.SubCommand = 56;

            ushort data = 0;

            if (acquireData)
            {
                data |= 0x01;
            }
            if (forceTrigger)
            {
                data |= 0x02;
            }
            if (stopAcquisition)
            {
                data |= 0x04;
            }

            // The word is written once, after all three flags are merged. Writing inside each if
            // would append separate fields and change the payload length.
            cmdData.WriteUShort(data);

            return Comm.Execute(cmdData, true);
        }

        // Sends the same three-word subcommand 58 layout as the three-argument overload, with the
        // third word fixed at 0. A caller using this form therefore always transmits an off-state
        // time of 0.
        public virtual int SetPowerEdgeRampTime(ushort state1Time, ushort state0Time)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);
            cmdData.SubCommand = 58;
            cmdData.WriteUShort(state1Time);
            cmdData.WriteUShort(state0Time);
            cmdData.WriteUShort(0);

            return Comm.Execute(cmdData, true);
        }

        // Full form of subcommand 58: state 1 time, state 0 time, then off-state time, each as an
        // unsigned 16-bit word in that order.
        public virtual int SetPowerEdgeRampTime(ushort state1Time, ushort state0Time, ushort offStateTime)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);
            cmdData.SubCommand = 58;
            cmdData.WriteUShort(state1Time);
            cmdData.WriteUShort(state0Time);
            cmdData.WriteUShort(offStateTime);

            return Comm.Execute(cmdData, true);
        }

        // Single-word form of subcommand 62 with no state selector. The overload below sends a
        // selector word before the time, so the two forms produce payloads of different lengths
        // for the same subcommand.
        public virtual int SetFastIgnitionSweepTime(ushort SweepTime)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);
            cmdData.SubCommand = 62;
            cmdData.WriteUShort(SweepTime);

            return Comm.Execute(cmdData, true);
        }

        // state is collapsed to a 0/1 selector: 0 stays 0, and any other value, including
        // negatives or 2, becomes 1. For example, state -1 with SweepTime 500 sends the words 1
        // then 500.
        public virtual int SetFastIgnitionSweepTime(int state, ushort SweepTime)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);
            cmdData.SubCommand = 62;

            if (state == 0)
            {
                cmdData.WriteUShort(0);
            }
            else
            {
                cmdData.WriteUShort(1);
            }

            cmdData.WriteUShort(SweepTime);

            return Comm.Execute(cmdData, true);
        }

        // Same pattern as the sweep-time pair, but on subcommand 63. This form sends the ramp time
        // alone, with no selector.
        public virtual int SetFastIgnitionRampTime(ushort RampTime)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);
            cmdData.SubCommand = 63;
            cmdData.WriteUShort(RampTime);

            return Comm.Execute(cmdData, true);
        }

        // The selector is written first and the time second, matching the sweep-time overload. Any
        // nonzero state maps to 1.
        public virtual int SetFastIgnitionRampTime(int state, ushort RampTime)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);
            cmdData.SubCommand = 63;

            if (state == 0)
            {
                cmdData.WriteUShort(0);
            }
            else
            {
                cmdData.WriteUShort(1);
            }

            cmdData.WriteUShort(RampTime);

            return Comm.Execute(cmdData, true);
        }

        // Subcommand 64 always carries three words. Only two come from the caller, and the third
        // is sent as 0.
        public virtual int SetFrequencyEdgeRampTime(ushort state1Time, ushort state0Time)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);
            cmdData.SubCommand = 64;
            cmdData.WriteUShort(state1Time);
            cmdData.WriteUShort(state0Time);
            cmdData.WriteUShort(0);

            return Comm.Execute(cmdData, true);
        }

        // Subcommand 68 takes the window as a bare 16-bit value, with no selector word ahead of
        // it.
        public virtual int SetStatisticsTimeWindow(ushort window)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);
            cmdData.SubCommand = 68;
            cmdData.WriteUShort(window);

            return Comm.Execute(cmdData, true);
        }

        // Subcommand 69 is shared with the duty-cycle threshold. The leading word 1 selects the
        // pulse-frequency threshold, and 2 selects duty cycle in the method below.
        public virtual int SetPulseFrequencyWarningThreshold(ushort threshold)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);
            cmdData.SubCommand = 69;
            cmdData.WriteUShort(1);
            cmdData.WriteUShort(threshold);

            return Comm.Execute(cmdData, true);
        }

        // Selector 2 on subcommand 69. The threshold follows as a second word, so the layout
        // matches the frequency threshold apart from the selector.
        public virtual int SetPulseDutyCycleWarningThreshold(ushort threshold)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);
            cmdData.SubCommand = 69;
            cmdData.WriteUShort(2);
            cmdData.WriteUShort(threshold);

            return Comm.Execute(cmdData, true);
        }

        // Subcommand 71 carries the sample count as its only word.
        public virtual int SetStatisticsPulseFreqDutySampleCount(ushort count)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);
            cmdData.SubCommand = 71;
            cmdData.WriteUShort(count);

            return Comm.Execute(cmdData, true);
        }

        // Subcommand 72 sends the low-scale value as one 16-bit word. No range check is made here,
        // so any ushort from 0 to 65535 is passed through.
        public virtual int SetUserCardLowScale(ushort UserCardLowScale)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);
            cmdData.SubCommand = 72;
            cmdData.WriteUShort(UserCardLowScale);

            return Comm.Execute(cmdData, true);
        }

        // Subcommand 73 is shared with SetStatisticsPulseMaskTime. Selector 0 means the second
        // word is a mask mode, while selectors 1 to 4 in that method mean a mask time.
        public virtual int SetStatisticsPulseMaskMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);
            cmdData.SubCommand = 73;
            cmdData.WriteUShort(0);
            cmdData.WriteUShort(mode);

            return Comm.Execute(cmdData, true);
        }

        // Maps the state and mode pair to one of four selectors. State 1 with mode 0 gives 1,
        // state 1 with any other mode gives 3, any other state with mode 0 gives 2, and otherwise
        // the selector is 4. For example, state 0, mode 1 and time 250 send the words 4 then 250.
        public virtual int SetStatisticsPulseMaskTime(ushort time, int state, int mode)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);
            cmdData.SubCommand = 73;

            // Only a state of exactly 1 takes this branch. The values 0, 2 and negatives all fall
            // to the off-time branch.
            if (state == 1)          // on time masking time
            {
                // mode is compared only with 0, so every nonzero mode is treated as burst in both
                // branches.
                if (mode == 0)      // polled mode
                {
                    cmdData.WriteUShort(1);
                }
                else                // burst mode
                {
                    cmdData.WriteUShort(3);
                }
            }
            else                     // off time masking time
            {
                if (mode == 0)      // polled mode
                {
                    cmdData.WriteUShort(2);
                }
                else                // burst mode
                {
                    cmdData.WriteUShort(4);
                }
            }

            // The time word follows the selector in every branch, so all four cases produce the
            // same two-word layout.
            cmdData.WriteUShort(time);

            return Comm.Execute(cmdData, true);
        }

        // Subcommand 74 sends the constant selector 1 ahead of the rate.
        public virtual int SetStatisticsSampleRate(ushort rate)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);
            cmdData.SubCommand = 74;
            cmdData.WriteUShort(1);
            cmdData.WriteUShort(rate);

            return Comm.Execute(cmdData, true);
        }

        // Subcommand 75 is split by selector: 1 for this general sample count and 2 for the
        // pulsing sample count below. The count follows as a second word.
        public virtual int SetStatisticsSampleCount(ushort count)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);
            cmdData.SubCommand = 75;
            cmdData.WriteUShort(1);
            cmdData.WriteUShort(count);

            return Comm.Execute(cmdData, true);
        }

        // Selector 2 on subcommand 75. The layout is otherwise identical to the general sample
        // count, so only the selector distinguishes the two settings.
        public virtual int SetStatisticsPulsingSampleCount(ushort count)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);
            cmdData.SubCommand = 75;
            cmdData.WriteUShort(2);
            cmdData.WriteUShort(count);

            return Comm.Execute(cmdData, true);
        }

        // Subcommand 76 groups the fast-ignition tuning parameters: selector 1 is the start delay,
        // 2 the max tuning count, 3 the step time, 4 the step minimum and 5 the step maximum. Each
        // payload is a 16-bit selector followed by a 32-bit value.
        public virtual int SetFastIgnitionStartDelay(uint delay)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);
            cmdData.SubCommand = 76;
            cmdData.WriteUShort(1);
            cmdData.WriteUInt(delay);

            return Comm.Execute(cmdData, true);
        }

        // Selector 2 on subcommand 76. The count is sent as a full uint, not narrowed to 16 bits.
        public virtual int SetFastIgnitionMaxTuningCount(uint count)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);
            cmdData.SubCommand = 76;
            cmdData.WriteUShort(2);
            cmdData.WriteUInt(count);

            return Comm.Execute(cmdData, true);
        }

        // Selector 3 on subcommand 76, with the step time as a 32-bit value.
        public virtual int SetFastIgnitionTuningStepTime(uint time)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);
            cmdData.SubCommand = 76;
            cmdData.WriteUShort(3);
            cmdData.WriteUInt(time);

            return Comm.Execute(cmdData, true);
        }

        // Minimum and maximum go out as separate commands with selectors 4 and 5. Nothing here
        // checks that the minimum is below the maximum, so each call updates one bound on its own.
        public virtual int SetFastIgnitionStepMinimum(uint minimum)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);
            cmdData.SubCommand = 76;
            cmdData.WriteUShort(4);
            cmdData.WriteUInt(minimum);

            return Comm.Execute(cmdData, true);
        }

        // Selector 5 on subcommand 76. It is sent independently of the minimum, and a failure here
        // leaves the minimum call's result unaffected.
        public virtual int SetFastIgnitionStepMaximum(uint maximum)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);
            cmdData.SubCommand = 76;
            cmdData.WriteUShort(5);
            cmdData.WriteUInt(maximum);

            return Comm.Execute(cmdData, true);
        }

        // Subcommand 77 sends minimum, maximum and inflection as three words in that order. The
        // argument order is the order on the wire.
        public virtual int SetPulsingMeasurementDelays(ushort minimum, ushort maximum, ushort inflection)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);
            cmdData.SubCommand = 77;
            cmdData.WriteUShort(minimum);
            cmdData.WriteUShort(maximum);
            cmdData.WriteUShort(inflection);

            return Comm.Execute(cmdData, true);
        }

        // Subcommand 81 carries the mode as its single word.
        public virtual int SetGammaAverageMaskMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);
            cmdData.SubCommand = 81;
            cmdData.WriteUShort(mode);

            return Comm.Execute(cmdData, true);
        }

        // Subcommand 86 carries the acquisition mode as its single word.
        public virtual int SetStatisticsAcquisitionMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);
            cmdData.SubCommand = 86;
            cmdData.WriteUShort(mode);

            return Comm.Execute(cmdData, true);
        }

        // Subcommand 89 is shared by the model-based and gamma-reference setters. A first byte
        // picks the parameter: 0 for tuning mode here, then 1, 2, 3, 4, 10, 11 and 12 in the
        // methods below. A second byte is derived from state, and a 32-bit value follows.
        public virtual int SetModelBasedTuningMode(int state, uint mode)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);
            cmdData.SubCommand = 89;
            cmdData.WriteByte(0);

            // The state byte is inverted compared with the 0/1 flags used elsewhere: state 0 sends
            // 2, and any nonzero state sends 0. For example, state 1 with mode 7 sends the bytes 0
            // and 0, then the value 7.
            if (state == 0)
            {
                cmdData.WriteByte(2);
            }
            else
            {
                cmdData.WriteByte(0);
            }

            cmdData.WriteUInt(mode);

            return Comm.Execute(cmdData, true);
        }

        // Parameter byte 1 on subcommand 89, with the same state-to-byte mapping as the
        // tuning-mode setter.
        public virtual int SetModelBasedReferenceAngle(int state, uint angle)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);
            cmdData.SubCommand = 89;
            cmdData.WriteByte(1);

            if (state == 0)
            {
                cmdData.WriteByte(2);
            }
            else
            {
                cmdData.WriteByte(0);
            }

            cmdData.WriteUInt(angle);

            return Comm.Execute(cmdData, true);
        }

        // Parameter byte 2. The coefficient is written as an unsigned 32-bit value.
        public virtual int SetModelBasedLoopCoefficient(int state, uint coefficient)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);
            cmdData.SubCommand = 89;
            cmdData.WriteByte(2);

            if (state == 0)
            {
                cmdData.WriteByte(2);
            }
            else
            {
                cmdData.WriteByte(0);
            }

            cmdData.WriteUInt(coefficient);

            return Comm.Execute(cmdData, true);
        }

        // Parameter byte 3. Unlike the neighbouring setters, the angle is written with WriteInt,
        // so negative detune angles go out as signed 32-bit values.
        public virtual int SetModelBasedDetuneAngle(int state, int angle)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);
            cmdData.SubCommand = 89;
            cmdData.WriteByte(3);

            if (state == 0)
            {
                cmdData.WriteByte(2);
            }
            else
            {
                cmdData.WriteByte(0);
            }

            cmdData.WriteInt(angle);

            return Comm.Execute(cmdData, true);
        }

        // Parameter byte 4, with the same layout as the other unsigned model-based values.
        public virtual int SetModelBasedInitialGammaThreshold(int state, uint threshold)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);
            cmdData.SubCommand = 89;
            cmdData.WriteByte(4);

            if (state == 0)
            {
                cmdData.WriteByte(2);
            }
            else
            {
                cmdData.WriteByte(0);
            }

            cmdData.WriteUInt(threshold);

            return Comm.Execute(cmdData, true);
        }

        // The parameter selector jumps from 4 to 10 here. The gamma-reference group uses 10, 11
        // and 12, each with the same inverted state byte.
        public virtual int SetGammaReferencePoint(int state, uint point)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);

            cmdData.SubCommand = 89;
            cmdData.WriteByte(10);

            if (state == 0)
            {
                cmdData.WriteByte(2);
            }
            else
            {
                cmdData.WriteByte(0);
            }

            cmdData.WriteUInt(point);

            return Comm.Execute(cmdData, true);
        }

        // Parameter byte 11. The real and imaginary parts are set by two separate commands, each a
        // signed 32-bit value. Updating both takes two Execute calls, and the first may succeed
        // while the second returns an error.
        public virtual int SetGammaReferenceReal(int state, int reference)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);

            cmdData.SubCommand = 89;
            cmdData.WriteByte(11);

            if (state == 0)
            {
                cmdData.WriteByte(2);
            }
            else
            {
                cmdData.WriteByte(0);
            }

            cmdData.WriteInt(reference);

            return Comm.Execute(cmdData, true);
        }

        // Parameter byte 12, the imaginary counterpart of the method above, with the same signed
        // layout.
        public virtual int SetGammaReferenceImaginary(int state, int reference)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);

            cmdData.SubCommand = 89;
            cmdData.WriteByte(12);

            if (state == 0)
            {
                cmdData.WriteByte(2);
            }
            else
            {
                cmdData.WriteByte(0);
            }

            cmdData.WriteInt(reference);

            return Comm.Execute(cmdData, true);
        }

        // Subcommand 93 sends a 0/1 flag written with WriteShort, where any nonzero state becomes
        // 1, followed by the time as an unsigned word.
        public virtual int SetFixedFrequencyRampTime(int state, ushort time)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);
            cmdData.SubCommand = 93;
            if (state == 0)
            {
                cmdData.WriteShort(0);
            }
            else
            {
                cmdData.WriteShort(1);
            }
            cmdData.WriteUShort(time);

            return Comm.Execute(cmdData, true);
        }

        // Subcommand 94 uses the same flag-then-value layout as the fixed-frequency ramp time.
        public virtual int SetFrequencyTuningMaskTime(int state, ushort maskTime)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);
            cmdData.SubCommand = 94;
            if (state == 0)
            {
                cmdData.WriteShort(0);
            }
            else
            {
                cmdData.WriteShort(1);
            }
            cmdData.WriteUShort(maskTime);

            return Comm.Execute(cmdData, true);
        }

        // Subcommand 111 sends every configurable-ignition field in one command: the 0/1 state
        // flag, step direction, detection threshold, then step size and start frequency. A caller
        // cannot change one field without resending the others.
        public virtual int SetConfigurableIgnitionParameters(int state, ushort stepDirection, ushort detectionThreshold, uint stepSize, uint startFrequency)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);
            cmdData.SubCommand = 111;
            if (state == 0)
            {
                cmdData.WriteShort(0);
            }
            else
            {
                cmdData.WriteShort(1);
            }
            cmdData.WriteUShort(stepDirection);
            cmdData.WriteUShort(detectionThreshold);
            // stepSize and startFrequency are uints, so they are written with WriteUInt after the
            // three 16-bit words.
            cmdData.WriteUInt(stepSize);
            cmdData.WriteUInt(startFrequency);
         
            return Comm.Execute(cmdData, true);
        }

        // Subcommand 117 sends the constant selector 1 before the mask time.
        public virtual int SetSetpointChangeMaskTime(ushort time)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);
            cmdData.SubCommand = 117;
            cmdData.WriteUShort(1);
            cmdData.WriteUShort(time);
         
            return Comm.Execute(cmdData, true);
        }

        // This is subcommand 126 of command 0x76, not the standalone command 126 used by
        // ResetStatistics further down. The two share a number but go out on different commands.
        public virtual int SetPulsingRampTime(ushort time)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);
            cmdData.SubCommand = 126;
            cmdData.WriteUShort(time);
         
            return Comm.Execute(cmdData, true);
        }

        // Subcommand 127 sends frequency and duty together, so both change in one command. The
        // frequency comes first as a 32-bit value, and the duty follows as a 16-bit word.
        public virtual int SetPulseFrequencyDutyCycleCombo(uint frequency, ushort duty)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);
            cmdData.SubCommand = 127;
            cmdData.WriteUInt(frequency);
            cmdData.WriteUShort(duty);

            return Comm.Execute(cmdData, true);
        }

        #region Command 119
        // Command 119 is sent with an empty payload, and Comm.Execute's return code is passed back
        // unchanged.
        public virtual int ClearFaults()
        {
            // Command 119
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)119);

            return Comm.Execute(cmdData, true);
        }
        #endregion

        #region Command #126
        // Command 126 takes one 16-bit index word, passed through without any range check.
        public virtual int ResetStatistics(ushort index)
        {
            // Reset Statistics #126
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)126);
            cmdData.WriteUShort(index);

            return Comm.Execute(cmdData, true);
        }
        #endregion

        #region Command #129
        // Sends extension byte 0x00 on command 129 and returns the reply as text. powerSize is
        // assigned only when Execute returns 0, so on any other code the caller's string is left
        // as it was.
        public override int GetPowerSupplySize(ref string powerSize)
        {
            //Command #129
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)129);
            cmdData.WriteByte(0x00);           //Write the data.
            int rtn = Comm.Execute(cmdData, true);   //Send the message
            if (rtn != 0) return rtn;
            // Only the first ReceivedDataLength bytes are decoded, using the platform default
            // encoding, so any unused tail of the receive buffer is ignored. Trim then drops
            // leading and trailing white space.
            string sArray = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength);
            powerSize = sArray.Trim();

            return rtn;
        }
        #endregion

        #region Command #130
        // Command 130 reads one of several identification strings, chosen by the extension byte.
        // Every method in this region follows the same send, check, decode and trim sequence and
        // differs only in that byte.
        public virtual int GetColdFireBootloaderFirmwareNumber(ref string firmwareNum)
        {
            //Command #130
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)130);
            cmdData.WriteByte(0x03);           //Write the Extension.
            int rtn = Comm.Execute(cmdData, true);   //Send the message
            // The early return on a nonzero code leaves firmwareNum unchanged, so the string is
            // meaningful only when the method returns 0.
            if (rtn != 0) return rtn;
            string sArray = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength);
            firmwareNum = sArray.Trim();

            return rtn;
        }

        // Extension 0x04. The reply is decoded over its reported length only, so a zero-length
        // reply yields an empty string rather than an error.
        public virtual int GetCommCardAppFirmwareNumber(ref string firmwareNum)
        {
            //Command #130
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)130);
            cmdData.WriteByte(0x04);           //Write the Extension.
            int rtn = Comm.Execute(cmdData, true);   //Send the message
            if (rtn != 0) return rtn;
            string sArray = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength);
            firmwareNum = sArray.Trim();

            return rtn;
        }

        public virtual int GetCommCardBootloaderFirmwareNumber(ref string firmwareNum)
        {
            //Command #130
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)130);
            cmdData.WriteByte(0x05);           //Write the Extension.
            int rtn = Comm.Execute(cmdData, true);   //Send the message
            if (rtn != 0) return rtn;
            string sArray = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength);
            firmwareNum = sArray.Trim();

            return rtn;
        }

        // Extension 0x06. The reply is treated as text like the other version queries, not parsed
        // as a binary number.
        public virtual int GetCommCardFPGAFirmwareNumber(ref string firmwareNum)
        {
            //Command #130
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)130);
            cmdData.WriteByte(0x06);           //Write the Extension.
            int rtn = Comm.Execute(cmdData, true);   //Send the message
            if (rtn != 0) return rtn;
            string sArray = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength);
            firmwareNum = sArray.Trim();

            return rtn;
        }

        // Extension 0x07. partNum is assigned only on success, because a nonzero code returns
        // before any decoding.
        public virtual int GetDCControlMainFPGAPartNumber(ref string partNum)
        {
            //Command #130
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)130);
            cmdData.WriteByte(0x07);           //Write the Extension.
            int rtn = Comm.Execute(cmdData, true);   //Send the message
            if (rtn != 0) return rtn;
            string sArray = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength);
            partNum = sArray.Trim();

            return rtn;
        }

        public virtual int GetDCControlBoostFPGAPartNumber(ref string partNum)
        {
            //Command #130
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)130);
            cmdData.WriteByte(0x08);           //Write the Extension.
            int rtn = Comm.Execute(cmdData, true);   //Send the message
            if (rtn != 0) return rtn;
            string sArray = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength);
            partNum = sArray.Trim();

            return rtn;
        }

        public virtual int GetDCControlBuckFPGAPartNumber(ref string partNum)
        {
            //Command #130
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)130);
            cmdData.WriteByte(0x09);           //Write the Extension.
            int rtn = Comm.Execute(cmdData, true);   //Send the message
            if (rtn != 0) return rtn;
            string sArray = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength);
            partNum = sArray.Trim();

            return rtn;
        }

        // Extension 0x0A is the last of the consecutive values. The front-panel and config-file
        // queries below continue from 0x0D.
        public virtual int GetRFControlFPGAPartNumber(ref string partNum)
        {
            //Command #130
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)130);
            cmdData.WriteByte(0x0A);           //Write the Extension.
            int rtn = Comm.Execute(cmdData, true);   //Send the message
            if (rtn != 0) return rtn;
            string sArray = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength);
            partNum = sArray.Trim();

            return rtn;
        } 

        public virtual int GetFrontPanelApplicationPartNumber(ref string partNum)
        {
            //Command #130
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)130);
            cmdData.WriteByte(0x0D);           //Write the Extension.
            int rtn = Comm.Execute(cmdData, true);   //Send the message
            if (rtn != 0) return rtn;
            string sArray = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength);
            partNum = sArray.Trim();

            return rtn;
        }


        public virtual int GetFrontPanelBootloaderPartNumber(ref string partNum)
        {
            //Command #130
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)130);
            cmdData.WriteByte(0x0E);           //Write the Extension.
            int rtn = Comm.Execute(cmdData, true);   //Send the message
            if (rtn != 0) return rtn;
            string sArray = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength);
            partNum = sArray.Trim();

            return rtn;
        }

        public virtual int GetConfigFile1PartNumber(ref string partNum)
        {
            //Command #130
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)130);
            cmdData.WriteByte(0x0F);           //Write the Extension.
            int rtn = Comm.Execute(cmdData, true);   //Send the message
            if (rtn != 0) return rtn;
            string sArray = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength);
            partNum = sArray.Trim();

            return rtn;
        }

        public virtual int GetConfigFile2PartNumber(ref string partNum)
        {
            //Command #130
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)130);
            cmdData.WriteByte(0x10);           //Write the Extension.
            int rtn = Comm.Execute(cmdData, true);   //Send the message
            if (rtn != 0) return rtn;
            string sArray = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength);
            partNum = sArray.Trim();

            return rtn;
        }


        // Extension 0x11. It takes the same decode path as the other queries, including an empty
        // result when the reply length is 0.
        public virtual int GetComCardConfig1PartNum(ref string partNum)
        {
            // Command #130
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)130);
            cmdData.WriteByte(0x11);           //Write the Extension.
            int rtn = Comm.Execute(cmdData, true);   //Send the message
            if (rtn != 0) return rtn;
            string sArray = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength);
            partNum = sArray.Trim();

            return rtn;
        }

        // Extension 0x12, the highest extension sent in this region.
        public virtual int GetComCardConfig2FirmwareNum(ref string partNum)
        {
            //Command #130
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)130);
            cmdData.WriteByte(0x12);           //Write the Extension.
            int rtn = Comm.Execute(cmdData, true);   //Send the message
            if (rtn != 0) return rtn;
            string sArray = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength);
            partNum = sArray.Trim();

            return rtn;
        }
        #endregion

        #region Command #132
        // Command 132 with extension 0x00 returns the phase offset as binary data rather than
        // text.
        public virtual int GetCexPhaseOffset(ref ushort PhaseOffset)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)132);
            cmdData.WriteByte(0x00);            //Write the Extension.
            int rtn = Comm.Execute(cmdData, true);    //Send the message
         
            // The offset is read from the first two bytes of ReceivedData in the machine's byte
            // order via BitConverter. This relies on the reply holding at least two bytes, since
            // BitConverter throws on a shorter array.
            if (rtn != 0) return rtn;
         
            // data size for phase offset is 16 bits
            PhaseOffset = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
         
            return rtn;
        }
        #endregion

        #region Command #138
        // Command 138 is written here as hex 0x8A, while the other commands use decimal casts. It
        // is the same byte value.
        public virtual int GetTuningTimeout(ref uint time)
        {
            //Command #138
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x8A);
            cmdData.WriteByte(0x00);           //Write the Extension.
            int rtn = Comm.Execute(cmdData, true);   //Send the message

            // As with the other getters, time is assigned only after a zero return. The value is
            // the first four bytes of ReceivedData read by BitConverter in the machine's byte
            // order, so the reply must hold at least four bytes.
            if (rtn != 0) return rtn;

            // data size for tuning timeout is 32 bits
            time = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return rtn;
        }

        #endregion
    }
}
