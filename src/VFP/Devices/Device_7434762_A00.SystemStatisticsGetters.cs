/*
 * Reads the unit's clock, a live measurement snapshot, accumulated statistics and its PIN string
 * over the bus. Each device request builds an AEBusCmdData with a command number and any argument
 * words, runs it through Comm.Execute, passes a nonzero result straight back, and otherwise
 * decodes ReceivedData at fixed byte offsets into the caller's out or ref parameters. Command 220
 * serves several getters: the first ushort written selects the kind of data (0 summary counters, 1
 * faults, 2 warnings, 3 coldplate maxima, 4 per-statistic records) and the second ushort is an
 * index or page. GetSnapshot also updates the RegulationMode and State0RegulationMode members as a
 * side effect. GetSystemStatisticsDefinition keeps descriptions in systemStatisticsDescriptions,
 * so repeated lookups of an index skip the bus.
 */
using System;
using System.Collections.Generic;
using AECommLibrary;

using VFP;
using VFP.Lib;
using VFP.Tools;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.RTC;

namespace VFP.Devices
{
    internal partial class Device_7434762_A00 : AEDevice,
        VFP.Forms.Main.Input.IPowerOnOff,
        VFP.Forms.Main.Input.IControlMode,
        VFP.Forms.Main.Input.ISetpointDualLevelPulsing,
        VFP.Forms.Main.Input.ISetpoint,
        VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        VFP.Forms.Main.Input.IRegulationMode,
        VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IExternalReadbackBias,
        VFP.Forms.Main.Info.IUnitInfo,
        VFP.Forms.Main.Info.IGeneratorReadings,
        VFP.Forms.Main.Info.IFenneRo,
        VFP.Forms.Main.Info.IProcessStatus,
        VFP.Forms.Main.Info.IFaultsWarnings,
        VFP.Forms.Main.IBasicViewDualPulsing,
        VFP.Forms.Main.IBasicViewStandard,
        VFP.Forms.Configuration.Watchdog.IWatchdog,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        VFP.Forms.Configuration.Limits.IPowerLimits,
        VFP.Forms.Configuration.Network.INetwork,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasic,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampTime,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryMode,
        VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IIgnitionMode,
        VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyStep,
        VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencySkip,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IContinuousSweep,
        VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
        VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
        VFP.Forms.Configuration.Frequency.IFastIgnition,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSteadyStateThresholdFast,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSteadyStateThreshold,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        VFP.Forms.Configuration.Pulsing.IPulsingMode,
        VFP.Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend,
        VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingOutput,
        VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay3,
        VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay1,
        VFP.Forms.Configuration.Pulsing.IPulsingRamp,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThresholdPSyncBurst,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatusPsyncBurst,
        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelaysFreqMode,
        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
        VFP.Forms.Configuration.Pulsing.IPSyncExpectedParameters,
        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState,
        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulseModulation,
        VFP.Forms.Configuration.Pulsing.IPulseBoost,
        VFP.Forms.Configuration.Pulsing.IDriveStateDetermination,
        VFP.Forms.Configuration.Pulsing.ISplitCW,
        VFP.Forms.Configuration.Pulsing.ISetpointStateSyncing,
        VFP.Forms.Configuration.Pulsing.IAdjustedDriveStart,
        VFP.Forms.Configuration.Pulsing.IHoldFrequencyState1,
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Configuration.PIN.IExtendedPINReadOnly,
        VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        VFP.Forms.Configuration.SerialPort.ISerialPort,
        VFP.Forms.Configuration.AutoStability.IAutoStabilityExtendedMinusDAC,
        VFP.Forms.Configuration.AutoStability.IAutoStability,
        VFP.Forms.Configuration.Recipe.IRecipe,
        VFP.Forms.Configuration.IEditRecipeDualPulsingFinalOutput,
        VFP.Forms.Configuration.IEditRecipeDualPulsing,
        VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.IMD.IIMDControl,
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustomExtendedBeforeFault,
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustomExtended,
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustom,
        VFP.Forms.Configuration.ArcManagement.IArcStatusCumulativeBeforeFault,
        VFP.Forms.Configuration.ArcManagement.IArcStatusCumulativeOnly,
        VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer,
        VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Configuration.ConfigFile.IDeviceConfig,
        VFP.Forms.Configuration.General.IUnlockedFaultLatchState,
        VFP.Forms.Configuration.General.ISetpointConfigDualPulsingControl,
        VFP.Forms.Configuration.General.IStateControlMethodOverride,
        VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidatedState0MaxOnTime,
        VFP.Forms.Configuration.ReflectionCoefficient.IReflectionCoefficient,
        VFP.Forms.Configuration.SyncTech.ISyncTech,
        VFP.Forms.Logging.ILogging,
        VFP.Forms.SmithChart.ISmithChart,
        VFP.Forms.Monitor.IMonitor,
        VFP.Forms.DataLogging.ICustomerInternalDataLogging,
        VFP.Forms.Statistics.IStatisticsDisplay,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
        VFP.Forms.Statistics.IStatisticsDisplayPulseSync,
        VFP.Forms.Statistics.IStatisticsPulseSyncAveragingMaxTime,
        VFP.Forms.FastDAQ.IFastDAQThresholdTriggersDebug,
        VFP.Forms.FastDAQ.IFastDAQThresholdTriggers,
        VFP.Forms.FastDAQ.IFastDAQ,
        VFP.Forms.Technical.PIN.IPINEdit,
        VFP.Forms.Technical.PIN.IExtendedPINEdit,
        VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary,
        VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive,
        VFP.Forms.Technical.ControlLoop.IDACSlider,
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        VFP.Forms.Technical.SPIBusADCData.IUserCardADC,
        VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2,
        VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1,
        VFP.Forms.Technical.SPIBusADCData.IRFCBoardADCControl,
        VFP.Forms.Technical.Measurement.IMeasurementData,
        VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing,
        VFP.Forms.Technical.UserCard.IUserCardBase,
        VFP.Forms.Technical.UserCard.IUserCardSetpointInput,
        VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,
        VFP.Forms.Technical.UserCard.IForwardPowerDAC,
        VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
        VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
        VFP.Forms.Technical.UserCard.IOutputLatchData,
        VFP.Forms.Technical.UserCard.IInputLatchData,
        VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection,
        VFP.Forms.Technical.Thermistor.IThermistorDeltaTemperature,
        VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter,
        VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientCombiner,
        VFP.Forms.Technical.Thermistor.IAirFlowCFM,
        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
        VFP.Forms.Technical.Fan.IFanOperation4,
        VFP.Forms.Technical.LEDPanel.ILEDPanel,
        VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration,
        VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration,
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        VFP.Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing,
        VFP.Forms.EEPROM.IEEPROMDigitalSignature,
        VFP.Forms.EEPROM.IEEPROM,
        VFP.Forms.ConfigFileEditor.IConfigFile,
        VFP.Forms.TuningLog.ITuningLogDualPulsing,
        VFP.Forms.TuningLog.ITuningLog,
        VFP.Forms.SweepLog.ISweepLog,
        VFP.Forms.ResetStatistics.IResetStatistics,
        VFP.Forms.DataLogging.IInternalLoggingWithStatus,
        VFP.Forms.DataLogging.IInternalLogging,
        VFP.Forms.DataLogging.ILoggingEvent,
        VFP.Forms.DataLogging.ICommunicationLogging,
        VFP.Forms.DataLogging.IDataLogging,
        VFP.Forms.AutoRun.IAutoRunDualPulsing,
        VFP.Forms.AutoRun.IAutoRun,
        VFP.Forms.EasyButton.IEasyButtonConfigFile,
        VFP.Forms.EasyButton.IEasyButton
    {
        public virtual int GetTime(out RTC Time)
        {
            // Time is assigned before the bus call so the out parameter holds a blank RTC even
            // when the request fails and the method returns early.
            Time = new RTC();

            // Command 215 takes no argument; the reply carries one byte per clock field.
            AEBusCmdData cmd = new AEBusCmdData(215);
            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0)
            {
                return retVal;
            }

            // The seven bytes run seconds, minutes, hours, day of week, day, month, year and are
            // stored as received, with no BCD conversion (unlike
            // GetMaximumColdplateTemperatureStats, which converts its timestamps).
            Time.Seconds = cmd.ReceivedData[0];
            Time.Minutes = cmd.ReceivedData[1];
            Time.Hours = cmd.ReceivedData[2];
            Time.DayOfWeek = cmd.ReceivedData[3];
            Time.Day = cmd.ReceivedData[4];
            Time.Month = cmd.ReceivedData[5];
            Time.Year = cmd.ReceivedData[6];

            return retVal;
        }


        // The caller must pass a non-null dictionary; each entry is written through the indexer,
        // so existing keys are replaced and new ones added, and keys not written on the chosen
        // path keep whatever value they already had.
        public override int GetSnapshot(ref Dictionary<SnapshotVars, byte[]> snapshotValues)
        {
            // The two branches ask for the same quantities with different commands and reply
            // layouts, so the offsets below differ between them and must not be shared.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // Command 222 with no arguments; the measurement fields start at byte 0 of the
                // reply.
                AEBusCmdData cmd = new AEBusCmdData(222);
                int retVal = Comm.Execute(cmd, true);
                if (retVal != 0)
                {
                    return retVal;
                }

                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 0, snapshotValues[SnapshotVars.ForwardPower], 0, 2);

                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 2, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);

                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 4, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);

                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                Array.Copy(cmd.ReceivedData, 6, snapshotValues[SnapshotVars.Setpoint], 0, 2);

                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 8, snapshotValues[SnapshotVars.RealImpedance], 0, 4);

                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 12, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);

                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(cmd.ReceivedData, 16, snapshotValues[SnapshotVars.Frequency], 0, 4);

                // RegulationMode occupies bytes 20-21, but only the low byte feeds the
                // RegulationMode member; bytes 22-23 are skipped and the state 0 block starts at
                // 24.
                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(cmd.ReceivedData, 20, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];

                snapshotValues[SnapshotVars.State0ForwardPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 24, snapshotValues[SnapshotVars.State0ForwardPower], 0, 2);

                snapshotValues[SnapshotVars.State0ReflectedPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 26, snapshotValues[SnapshotVars.State0ReflectedPower], 0, 2);

                snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 28, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);

                snapshotValues[SnapshotVars.State0Setpoint] = new byte[2];
                Array.Copy(cmd.ReceivedData, 30, snapshotValues[SnapshotVars.State0Setpoint], 0, 2);

                snapshotValues[SnapshotVars.State0RealImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 32, snapshotValues[SnapshotVars.State0RealImpedance], 0, 4);

                snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 36, snapshotValues[SnapshotVars.State0ReactiveImpedance], 0, 4);

                snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
                Array.Copy(cmd.ReceivedData, 40, snapshotValues[SnapshotVars.State0Frequency], 0, 4);

                snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
                Array.Copy(cmd.ReceivedData, 44, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);
                State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];

                // ProcessStatus takes bytes 46-49; bytes 50-51 are not read, so ControlLoopStatus
                // follows at 52.
                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(cmd.ReceivedData, 46, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);

                // OutputOn is bit 5 of the first ProcessStatus byte: a byte of 0x20 gives 1, a
                // byte of 0x1F gives 0.
                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);

                snapshotValues[SnapshotVars.ControlLoopStatus] = new byte[2];
                Array.Copy(cmd.ReceivedData, 52, snapshotValues[SnapshotVars.ControlLoopStatus], 0, 2);

                // ControlMode is the single byte at 55; byte 54 is skipped.
                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                Array.Copy(cmd.ReceivedData, 55, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                // Full keeps a copy of the whole reply, ReceivedDataLength bytes starting at index
                // 0, for consumers that decode fields not split out above.
                snapshotValues[SnapshotVars.Full] = new byte[cmd.ReceivedDataLength];
                Array.Copy(cmd.ReceivedData, snapshotValues[SnapshotVars.Full], cmd.ReceivedDataLength);

                return 0;
            }
            else
            {
                // Command 219 takes a one-byte mask; in this layout the fields start two bytes
                // later than in the AE reply.
                AEBusCmdData cmd = new AEBusCmdData(219);
                cmd.WriteByte(7);   //bit mask
                int retVal = Comm.Execute(cmd, true);
                if (retVal != 0)
                {
                    return retVal;
                }

                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 2, snapshotValues[SnapshotVars.ForwardPower], 0, 2);

                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 4, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);

                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 6, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);

                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                // Setpoint ends at byte 9; bytes 10-11 are skipped, so RealImpedance starts at 12.
                Array.Copy(cmd.ReceivedData, 8, snapshotValues[SnapshotVars.Setpoint], 0, 2);

                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 12, snapshotValues[SnapshotVars.RealImpedance], 0, 4);

                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 16, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);

                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(cmd.ReceivedData, 20, snapshotValues[SnapshotVars.Frequency], 0, 4);

                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(cmd.ReceivedData, 24, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];

                // Unlike the AE layout, the state 0 block follows RegulationMode directly at byte
                // 26, with no gap.
                snapshotValues[SnapshotVars.State0ForwardPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 26, snapshotValues[SnapshotVars.State0ForwardPower], 0, 2);

                snapshotValues[SnapshotVars.State0ReflectedPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 28, snapshotValues[SnapshotVars.State0ReflectedPower], 0, 2);

                snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 30, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);

                snapshotValues[SnapshotVars.State0Setpoint] = new byte[2];
                Array.Copy(cmd.ReceivedData, 32, snapshotValues[SnapshotVars.State0Setpoint], 0, 2);

                snapshotValues[SnapshotVars.State0RealImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 36, snapshotValues[SnapshotVars.State0RealImpedance], 0, 4);

                snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 40, snapshotValues[SnapshotVars.State0ReactiveImpedance], 0, 4);

                snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
                Array.Copy(cmd.ReceivedData, 44, snapshotValues[SnapshotVars.State0Frequency], 0, 4);

                snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
                Array.Copy(cmd.ReceivedData, 48, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);
                State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];

                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(cmd.ReceivedData, 50, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);

                // Same bit 5 extraction as the AE path, applied to ProcessStatus read from bytes
                // 50-53.
                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);

                // This layout has no ControlLoopStatus field, so that key is not written here, and
                // ControlMode is the byte at 54.
                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                Array.Copy(cmd.ReceivedData, 54, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                snapshotValues[SnapshotVars.Full] = new byte[cmd.ReceivedDataLength];
                Array.Copy(cmd.ReceivedData, snapshotValues[SnapshotVars.Full], cmd.ReceivedDataLength);

                return 0;
            }
        }

        // Selector 0 with index 0 asks for the summary counters as one block of 32-bit words.
        public virtual int GetSystemStatistics(ref uint[] stats)
        {
            AEBusCmdData cmd = new AEBusCmdData(220);
            cmd.WriteUShort(0);
            cmd.WriteUShort(0);

            int retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
            {
                return retVal;
            }

            // Integer division drops a trailing partial word: an 18-byte reply yields 4 entries
            // and bytes 16-17 are ignored. On failure the caller's array is left unchanged.
            stats = new uint[cmd.ReceivedDataLength / 4];

            for (int i = 0; i < stats.Length; i++)
            {
                // BitConverter reads each word in the host's byte order, so entry i comes from
                // bytes i*4 to i*4+3.
                stats[i] = BitConverter.ToUInt32(cmd.ReceivedData, i * 4);
            }

            return retVal;
        }

        // Reads fault counters page by page with selector 1; each page holds a 6-byte header and
        // then 6-byte entries of a ushort code and a uint count.
        public virtual int GetFaultStats(ref List<Tuple<ushort, uint>> faultStats)
        {
            // The list is replaced before the first request, so if a later page fails the caller
            // gets the entries gathered so far along with the error code.
            faultStats = new List<Tuple<ushort, uint>>();

            ushort statsIndex = 0;
            ushort totalCount = 0;
            ushort countPerMessage = 0;
            int offset = 0;
            int retVal = 0;

            do
            {
                AEBusCmdData cmd = new AEBusCmdData(220);
                cmd.WriteUShort(1);
                cmd.WriteUShort(statsIndex);

                retVal = Comm.Execute(cmd, true);

                if (retVal != 0)
                {
                    return retVal;
                }

                // Bytes 2-3 give the total and bytes 4-5 the number of entries in this page; the
                // total is read again from each reply, so the loop bound follows the latest page.
                totalCount = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                countPerMessage = BitConverter.ToUInt16(cmd.ReceivedData, 4);

                for (int i = 0; i < countPerMessage; i++)
                {
                    // Entry i begins after the header at (i+1)*6: entry 0 has its code at bytes
                    // 6-7 and count at 8-11, entry 1 starts at 12. A page with a count of 0 adds
                    // nothing.
                    offset = (i + 1) * 6;

                    faultStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(cmd.ReceivedData, offset), BitConverter.ToUInt32(cmd.ReceivedData, offset + 2)));
                }

                // Pages are requested from index 0 while the index is at most totalCount, which
                // means totalCount+1 requests; a total of 2 sends indexes 0, 1 and 2.
                statsIndex++;

            } while (statsIndex <= totalCount);

            return retVal;
        }

        // Same paging and entry layout as GetFaultStats, using selector 2 for the warning
        // counters.
        public virtual int GetWarningStats(ref List<Tuple<ushort, uint>> warningStats)
        {
            warningStats = new List<Tuple<ushort, uint>>();

            ushort statsIndex = 0;
            ushort totalCount = 0;
            ushort countPerMessage = 0;
            int offset = 0;
            int retVal = 0;

            do
            {
                AEBusCmdData cmd = new AEBusCmdData(220);
                cmd.WriteUShort(2);
                cmd.WriteUShort(statsIndex);

                retVal = Comm.Execute(cmd, true);

                if (retVal != 0)
                {
                    return retVal;
                }

                // Header fields are read in the same way as for faults: total at bytes 2-3,
                // entries in this page at bytes 4-5.
                totalCount = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                countPerMessage = BitConverter.ToUInt16(cmd.ReceivedData, 4);

                for (int i = 0; i < countPerMessage; i++)
                {
                    // Entry i's code sits at (i+1)*6 and its count four bytes after that code, as
                    // in the fault list.
                    offset = (i + 1) * 6;

                    warningStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(cmd.ReceivedData, offset), BitConverter.ToUInt32(cmd.ReceivedData, offset + 2)));
                }

                // The warning list is also created up front, so a failed page returns what was
                // read before it.
                statsIndex++;

            } while (statsIndex <= totalCount);

            return retVal;
        }

        // Selector 3 returns two 12-byte records, RF at bytes 0-11 and DC at 12-23, each holding a
        // signed 32-bit maximum followed by an 8-byte BCD timestamp. None of the ref values change
        // if the request fails.
        public virtual int GetMaximumColdplateTemperatureStats(ref int rfMaxTemp, ref int rfYear, ref int rfMonth,
                                                            ref int rfDay, ref int rfHour, ref int rfMinute, ref int rfSecond,
                                                            ref int rfMilli, ref int dcMaxTemp, ref int dcYear, ref int dcMonth,
                                                            ref int dcDay, ref int dcHour, ref int dcMinute, ref int dcSecond, ref int dcMilli)
        {
            AEBusCmdData cmd = new AEBusCmdData(220);
            cmd.WriteUShort(3);
            cmd.WriteUShort(0);

            int retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
            {
                return retVal;
            }

            // The temperature is stored as received, with no scaling, read as a signed int in the
            // host's byte order.
            rfMaxTemp = BitConverter.ToInt32(cmd.ReceivedData, 0);

            // Timestamp bytes run from the smallest unit up: byte 4 fraction, 5 seconds, 6
            // minutes, 7 hours, 9 day, 10 month, 11 year; byte 8 is not read. Each byte is BCD, so
            // 0x45 becomes 45.
            rfYear = ByteTools.BCDByteToInt(cmd.ReceivedData[11]);
            rfMonth = ByteTools.BCDByteToInt(cmd.ReceivedData[10]);
            rfDay = ByteTools.BCDByteToInt(cmd.ReceivedData[9]);
            rfHour = ByteTools.BCDByteToInt(cmd.ReceivedData[7]);
            rfMinute = ByteTools.BCDByteToInt(cmd.ReceivedData[6]);
            rfSecond = ByteTools.BCDByteToInt(cmd.ReceivedData[5]);
            // The fraction byte is multiplied by 10 to give milliseconds; BCD 0x37 becomes 37 and
            // then 370.
            rfMilli = ByteTools.BCDByteToInt(cmd.ReceivedData[4]) * 10;

            // The DC record repeats the RF layout shifted by 12 bytes: value at 12-15, fraction at
            // 16, seconds to hours at 17-19, byte 20 not read, day to year at 21-23.
            dcMaxTemp = BitConverter.ToInt32(cmd.ReceivedData, 12);

            dcYear = ByteTools.BCDByteToInt(cmd.ReceivedData[23]);
            dcMonth = ByteTools.BCDByteToInt(cmd.ReceivedData[22]);
            dcDay = ByteTools.BCDByteToInt(cmd.ReceivedData[21]);
            dcHour = ByteTools.BCDByteToInt(cmd.ReceivedData[19]);
            dcMinute = ByteTools.BCDByteToInt(cmd.ReceivedData[18]);
            dcSecond = ByteTools.BCDByteToInt(cmd.ReceivedData[17]);
            dcMilli = ByteTools.BCDByteToInt(cmd.ReceivedData[16]) * 10;

            return retVal;
        }

        // A lookup already in the cache returns 0 without any bus traffic; a failed request leaves
        // both the cache and the description unchanged.
        public virtual int GetSystemStatisticsDefinition(byte index, ref string description)
        {
            // check our cache first
            if (systemStatisticsDescriptions.ContainsKey(index))
            {
                description = systemStatisticsDescriptions[index];
                return 0;
            }

            // Selector 4 sends the same request as GetIndividualSystemStatistic, but only the text
            // part of the reply is kept here.
            AEBusCmdData cmd = new AEBusCmdData(220);
            cmd.WriteUShort(4);
            cmd.WriteUShort(index);

            int retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
            {
                return retVal;
            }

            // Substring(8) drops the first eight decoded characters; with a single-byte
            // Encoding.Default these are the eight header bytes that GetIndividualSystemStatistic
            // parses as last index and value. A reply shorter than eight characters makes
            // Substring throw.
            description = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);
            description = description.Substring(8);

            //cache it
            systemStatisticsDescriptions[index] = description;

            return retVal;
        }

        // Returns the header fields and text of one statistic record; lastIndex is the same field
        // that GetSystemStatisticsCount reports.
        public virtual int GetIndividualSystemStatistic(ushort index, ref ushort lastIndex, ref uint value, ref string description)
        {
            AEBusCmdData cmd = new AEBusCmdData(220);
            cmd.WriteUShort(4);
            cmd.WriteUShort(index);

            int retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
            {
                return retVal;
            }

            // Replies shorter than the 8-byte header return -1 and leave all ref values as they
            // were, so the reads below stay within the received data.
            if (cmd.ReceivedDataLength < 8)
            {
                return -1;
            }

            // Bytes 2-3 hold the last index, bytes 4-7 the value, and everything from byte 8 on is
            // the description text, decoded as is with no trimming of trailing characters.
            lastIndex = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            value = BitConverter.ToUInt32(cmd.ReceivedData, 4);
            description = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 8, cmd.ReceivedDataLength - 8);

            return retVal;
        }

        // Asks for record 1 with selector 4 and reads only bytes 2-3, the same last-index field
        // that GetIndividualSystemStatistic returns, so callers can loop over indexes up to this
        // value.
        public virtual int GetSystemStatisticsCount(ref ushort StatisticsCount)
        {
            AEBusCmdData cmd = new AEBusCmdData(220);
            cmd.WriteUShort(4);
            cmd.WriteUShort(1);

            int retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
            {
                return retVal;
            }

            StatisticsCount = BitConverter.ToUInt16(cmd.ReceivedData, 2);

            return retVal;
        }

        // The parameterless overload reads section 0.
        public override int GetPINNumber(ref string pinNum)
        {
            return GetPINNumber((ushort)0, ref pinNum);
        }

        public virtual int GetPINNumber(ushort section, ref string pinNum)
        {
            // Command 221 takes the section number as a single ushort.
            AEBusCmdData cmd = new AEBusCmdData(221);
            cmd.WriteUShort(section);

            int retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
            {
                // On failure the caller still gets a 31-character string of '0' characters, so
                // anything displaying it keeps a fixed width.
                pinNum = new string('0', 31);
                return retVal;
            }

            // NUL padding from the device is removed and the result padded with spaces to at least
            // 31 characters; "ABC" followed by NULs becomes "ABC" and 28 spaces, and longer text
            // is not cut.
            pinNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Replace("\0", "").PadRight(31);

            return retVal;
        }
    }
}
