/*
 * Builds the device's hardware-specific name tables: display names for user-card input and output
 * latch entries, and the list of thermistor channels to show. SetupLatchEntries empties
 * InputLatchEntries and OutputLatchEntries, then refills them according to the character at index
 * 8 of PIN. SetupThermistors rebuilds Thermistors from a fixed base set, plus a second set when
 * Features.TwoInverters is true. Each method clears its table before filling it, so a repeated
 * call rebuilds the table rather than adding to it. Both methods are protected virtual, so a
 * derived device type can replace either table layout.
 */
using System;
using System.Threading;

namespace VFP.Devices
{
    internal partial class Device_7436007_A00 : AEDevice,
                                                 Forms.ResetStatistics.IResetStatistics,
                                                 Forms.Main.Input.IPowerOnOff,
                                                 Forms.Main.Input.IControlMode,
                                                 Forms.Main.Input.IRegulationMode,
                                                 Forms.Main.Input.ISetpoint,
                                                 Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
                                                 Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, 
                                                 Forms.Main.Readout.IExternalReadbackBias,
                                                 Forms.Main.Info.IUnitInfo,
                                                 Forms.Main.Info.IFenneRo,
                                                 Forms.Main.Info.IProcessStatus,
                                                 Forms.Main.Info.IGeneratorReadings,
                                                 Forms.Main.Info.IFaultsWarnings,
                                                 Forms.Main.IBasicViewStandard,
                                                 Forms.Configuration.Frequency.IFrequencyBasicAndRampTime,
                                                 Forms.Configuration.Frequency.IFrequencyBasic,
                                                 Forms.Configuration.Frequency.ITuningParameters,
                                                 Forms.Configuration.Frequency.IGammaThreshold,
                                                 Forms.Configuration.Frequency.IIgnitionMode,
                                                 Forms.Configuration.Frequency.IFrequencyStep,
                                                 Forms.Configuration.Frequency.IFrequencyStepGain,
                                                 Forms.Configuration.Frequency.ISweepAutoFrequency,
                                                 Forms.Configuration.Frequency.ISweepParameters,
                                                 Forms.Configuration.Frequency.IFrequencySkip,
                                                 Forms.Configuration.Frequency.IFrequencyTuningMode,
                                                 Forms.Configuration.Frequency.IFrequencyTuningMaskTime,
                                                 Forms.Configuration.Frequency.IFastIgnitionTuning,
                                                 Forms.Configuration.Frequency.IFastIgnition,
                                                 Forms.Configuration.Pulsing.IPulsingMode,
                                                 Forms.Configuration.Pulsing.IPulsingParameters,
                                                 Forms.Configuration.Pulsing.ISyncDelaySinglePulsing,
                                                 Forms.Configuration.Pulsing.ISlaveSinglePulsing,
                                                 Forms.Configuration.Pulsing.IPulsingOutput,
                                                 Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
                                                 Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
                                                 Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
                                                 Forms.Configuration.Pulsing.IPulsingCapabilities,
                                                 Forms.Configuration.Pulsing.IPulseMeasurementDelays,
                                                 Forms.Configuration.Pulsing.IPulsingRamp,
                                                 Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
                                                 Forms.Configuration.Limits.IPowerLimits,
                                                 Forms.Configuration.SetpointRamping.ISetPointRamping,
                                                 Forms.Configuration.AutoStability.IAutoStabilityExtended,
                                                 Forms.Configuration.AutoStability.IAutoStability,
                                                 Forms.Configuration.ReflectedPower.IReflectedPowerTimer,
                                                 Forms.Configuration.ControlLoopGain.IControlLoopGain,
                                                 Forms.Configuration.General.ISetpointChangeMaskTime,
                                                 Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold,
                                                 Forms.Configuration.ArcManagement.IArcConfiguration,
                                                 Forms.Configuration.ArcManagement.IArcStatus,
                                                 Forms.Configuration.Network.INetwork,
                                                 Forms.Configuration.Watchdog.IWatchdog,
                                                 Forms.Configuration.PIN.IPINReadOnly,
                                                 Forms.Configuration.PIN.IExtendedPINReadOnly,
                                                 Forms.AutoRun.IAutoRun,
                                                 Forms.Technical.PIN.IPINEdit,
                                                 Forms.Technical.PIN.IExtendedPINEdit,
                                                 Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
                                                 Forms.Technical.Fan.IFanOperation4,
                                                 Forms.Technical.Fan.IFanSpeed,
                                                 Forms.Technical.Fan.IFanSmokeDetector2,
                                                 Forms.Technical.LEDPanel.ILEDPanel,
                                                 Forms.Technical.DCSection.IDCVoltageOffsetCalibration,
                                                 Forms.Technical.DCSection.IDCCurrentOffsetCalibration,
                                                 Forms.Technical.CEX.IPhaseOffsetCalibration,
                                                 Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
                                                 Forms.Technical.CEX.IOutputPhaseCalibrationValue,
                                                 Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary,
                                                 Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive,
                                                 Forms.Technical.ControlLoop.IDACSlider,
                                                 Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
                                                 Forms.Technical.SPIBusADCData.IUserCardADC,
                                                 Forms.Technical.SPIBusADCData.IDCSectionADC2,
                                                 Forms.Technical.SPIBusADCData.IDCSectionADC1,
                                                 Forms.Technical.SPIBusADCData.IRFCBoardADCControl,
                                                 Forms.Technical.Measurement.IMeasurementData,
                                                 Forms.Technical.Measurement.IMeasurementCorrectionFactors,
                                                 Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
                                                 Forms.Technical.MaskedFaults.IMaskedFaultsNV,
                                                 Forms.Technical.DMA.IRegisterEditor32Bit,
                                                 Forms.Technical.DMA.IDCSectionFPGA,
                                                 Forms.Technical.DMA.IZynqRegisterSection,
                                                 Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientDualInverter,
                                                 Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient,
                                                 Forms.Technical.Thermistor.IAirFlowCFM,
                                                 Forms.Technical.Thermistor.IThermistorDeltaTemperature,
                                                 Forms.Technical.Thermistor.IThermistorResistanceCorrection,
                                                 Forms.Technical.UserCard.IUserCardBase,
                                                 Forms.Technical.UserCard.IOutputLatchData,
                                                 Forms.Technical.UserCard.IInputLatchData,
                                                 Forms.Technical.UserCard.IUserCardSetpointInput,
                                                 Forms.Technical.UserCard.IUserCardDCBiasInput,
                                                 Forms.Technical.UserCard.IForwardPowerDAC,
                                                 Forms.Technical.UserCard.IReflectedPowerDAC,
                                                 Forms.Technical.UserCard.IDeliveredPowerDAC,
                                                 Forms.Configuration.IMD.IIMDControl,
                                                 Forms.Configuration.SetpointRamping.IRampingMemoryMode,
                                                 Forms.Configuration.SerialPort.ISerialPort,
                                                 Forms.Configuration.Recipe.IRecipe,
                                                 Forms.Configuration.IEditRecipeFinalOutput,
                                                 Forms.Configuration.IEditRecipe,
                                                 Forms.Configuration.CEX.ICexControl,
                                                 Forms.Configuration.UserCard.IUserReadbackFilterConfig,
                                                 Forms.Configuration.UserCard.IUserCardLowScale,
                                                 Forms.Configuration.RTC.IRealTimeClock,
                                                 Forms.EEPROM.IEEPROMDigitalSignature,
                                                 Forms.EEPROM.IEEPROM,
                                                 Forms.ConfigFileEditor.IConfigFile,
                                                 Forms.Statistics.IStatisticsDisplay,
                                                 Forms.Statistics.IStatisticsSamplePulseMaskAcquisitionPercentMode,
                                                 Forms.Statistics.IStatisticsSamplePulseMaskAcquisition,
                                                 Forms.Statistics.IStatisticsSamplePulseMask,
                                                 Forms.Statistics.IStatisticsSampleParams,
                                                 Forms.Logging.ILogging,
                                                 Forms.SmithChart.ISmithChart,
                                                 Forms.Monitor.IMonitor,
                                                 Forms.DataLogging.IDataLogging, 
                                                 Forms.DataLogging.IInternalLogging, 
                                                 Forms.DataLogging.ILoggingEvent, 
                                                 Forms.DataLogging.ICommunicationLogging,
                                                 Forms.SweepLog.ISweepLog,
                                                 Forms.EasyButton.IEasyButtonConfigFile, 
                                                 Forms.EasyButton.IEasyButton
    {
        //#Device-specific: Latch entry names depend on PIN
        protected virtual void SetupLatchEntries()
        {
            // Both tables are emptied first so that no name from an earlier configuration
            // survives. If PIN[8] matches none of the characters tested below, both tables are
            // left empty and no latch entry gets a name.
            InputLatchEntries.Clear();
            OutputLatchEntries.Clear();
            // Only the character at index 8 of PIN is examined, and the match is exact and
            // case-sensitive, so 'g' does not take this branch. The '2'/'G' branch and the '9'
            // branch write the same keys with the same names; each other branch writes a different
            // set.
            if ((PIN[8] == '2') || (PIN[8] == 'G'))//DPC, DPC NRE
            {
                // Entries are keyed by numeric index, and most keys come from the UserCard_*
                // constants, so the tables follow those constants' values. Some entries use
                // literal keys instead, such as 6 here.
                InputLatchEntries[UserCard_RF_PWR_ON] = "RF_PWR_ON";
                InputLatchEntries[UserCard_BIAS_PWR_REG] = "BIAS_PWR_REG";
                InputLatchEntries[UserCard_FWD_LOAD_REG] = "FWD_LOAD_REG";
                // Index 6 is written as a literal rather than through a named constant, and every
                // branch gives it the name "RF On Status".
                InputLatchEntries[6] = "RF On Status";

                // These four output names are written under the same keys and with the same text
                // in the '2'/'G' and '9' branches.
                OutputLatchEntries[UserCard_SETPOINT_STATUS] = "SETPOINT_STATUS";
                OutputLatchEntries[UserCard_OVERTEMP2_VOLINFO2_DROP_FAULT] = "OVERTEMP";
                OutputLatchEntries[UserCard_AC_ON_OUTPUT] = "AC_ON";
                OutputLatchEntries[UserCard_CEX_LOCK] = "CEX_LOCK";
            }
            else if (PIN[8] == '3') //SPC
            {
                // Differs from the '2'/'G' branch in two ways: there is no UserCard_BIAS_PWR_REG
                // input entry, and there is one extra output entry.
                InputLatchEntries[UserCard_RF_PWR_ON] = "RF_PWR_ON";
                InputLatchEntries[UserCard_FWD_LOAD_REG] = "FWD_LOAD_REG";
                InputLatchEntries[6] = "RF On Status";

                OutputLatchEntries[UserCard_SETPOINT_STATUS] = "SETPOINT_STATUS";
                OutputLatchEntries[UserCard_OVERTEMP2_VOLINFO2_DROP_FAULT] = "OVERTEMP";
                OutputLatchEntries[UserCard_AC_ON_OUTPUT] = "AC_ON";
                OutputLatchEntries[UserCard_CEX_LOCK] = "CEX_LOCK";
                // This is the only branch that names the UserCard_RF_ON_STATUS key. The '8' branch
                // writes "RF_ON_STATUS" under the literal key 4 instead.
                OutputLatchEntries[UserCard_RF_ON_STATUS] = "RF_ON_STATUS";
            }
            else if (PIN[8] == '8')//RFID
            {
                // Uses the same input keys as the other branches but gives them different names,
                // so code that looks up entries by key still works while the shown labels change.
                InputLatchEntries[UserCard_RF_PWR_ON] = "RF_ENABLE";
                InputLatchEntries[UserCard_BIAS_PWR_REG] = "LOW_SCALE";
                InputLatchEntries[UserCard_FWD_LOAD_REG] = "FWD_LOAD_REG";

                // Input keys 4 and 5 are named only in this branch.
                InputLatchEntries[4] = "PULSE_OUTPUT_SEL";
                InputLatchEntries[5] = "FREQ_MODE_SEL";
                InputLatchEntries[6] = "RF On Status";

                // This branch writes only two output entries, and the
                // UserCard_OVERTEMP2_VOLINFO2_DROP_FAULT key gets the name "GEN_STATUS" instead of
                // "OVERTEMP".
                OutputLatchEntries[UserCard_OVERTEMP2_VOLINFO2_DROP_FAULT] = "GEN_STATUS";
                // The key here is the literal 4, not a named constant, so this entry does not
                // follow any change to the UserCard_* constant values.
                OutputLatchEntries[4] = "RF_ON_STATUS";
            }
            else if (PIN[8] == '9') //CCPC III
            {
                // The names and keys written here match the '2'/'G' branch entry for entry.
                InputLatchEntries[UserCard_RF_PWR_ON] = "RF_PWR_ON";
                InputLatchEntries[UserCard_BIAS_PWR_REG] = "BIAS_PWR_REG";
                InputLatchEntries[UserCard_FWD_LOAD_REG] = "FWD_LOAD_REG";
                InputLatchEntries[6] = "RF On Status";

                OutputLatchEntries[UserCard_SETPOINT_STATUS] = "SETPOINT_STATUS";
                OutputLatchEntries[UserCard_OVERTEMP2_VOLINFO2_DROP_FAULT] = "OVERTEMP";
                OutputLatchEntries[UserCard_AC_ON_OUTPUT] = "AC_ON";
                OutputLatchEntries[UserCard_CEX_LOCK] = "CEX_LOCK";
            }
            else if (PIN[8] == 'K') //CCPC NRE
            {
                // Only two input entries are named in this branch: UserCard_RF_PWR_ON and index 6.
                InputLatchEntries[UserCard_RF_PWR_ON] = "RF_PWR_ON";
                InputLatchEntries[6] = "RF On Status";

                OutputLatchEntries[UserCard_SETPOINT_STATUS] = "SETPOINT_STATUS";
                OutputLatchEntries[UserCard_OVERTEMP2_VOLINFO2_DROP_FAULT] = "OVERTEMP";
                OutputLatchEntries[UserCard_AC_ON_OUTPUT] = "AC_ON";
                // The UserCard_CEX_LOCK key is labelled "RF_ON_STATUS" here, while the other
                // branches that write this key label it "CEX_LOCK".
                OutputLatchEntries[UserCard_CEX_LOCK] = "RF_ON_STATUS";
            }
        }

        //#Device-specific: Thermistors
        protected virtual void SetupThermistors()
        {
            // Cleared before filling so the result depends only on the current
            // Features.TwoInverters value. For example, a call with the flag false after an
            // earlier call with it true leaves exactly four entries.
            Thermistors.Clear();
            // Each tuple pairs a ushort channel number (Item1) with a display name (Item2). These
            // four channels, 0 through 3, are always added, and list order is the order of the Add
            // calls.
            Thermistors.Add(new Tuple<ushort, string>(0, "Ambient Inverter 1"));
            Thermistors.Add(new Tuple<ushort, string>(1, "Heated Inverter 1"));
            Thermistors.Add(new Tuple<ushort, string>(2, "DC Coldplate Inverter 1"));
            Thermistors.Add(new Tuple<ushort, string>(3, "RF Coldplate Inverter 1"));

            // With TwoInverters set, five more entries follow, so Thermistors holds 9 entries.
            // Otherwise it holds 4.
            if (Features.TwoInverters)
            {
                // The channel numbers in this block are 8 to 11 and then 16, so they are not
                // contiguous with the first block. Code that uses the list should read Item1 for
                // the channel rather than assume it equals the entry's position; for example, the
                // entry at position 4 has channel 8.
                Thermistors.Add(new Tuple<ushort, string>(8, "DC Coldplate 2"));
                Thermistors.Add(new Tuple<ushort, string>(9, "RF Coldplate 2"));
                Thermistors.Add(new Tuple<ushort, string>(10, "Ambient Inverter 2"));
                Thermistors.Add(new Tuple<ushort, string>(11, "Heated Inverter 2"));
                // Channel 16 is the only entry in the list with no inverter number in its name,
                // and it is added only when TwoInverters is set.
                Thermistors.Add(new Tuple<ushort, string>(16, "Combiner"));
            }
        }

		// An auto-property with no backing logic, so it starts as false until something assigns
		// it.
		public bool UseTimedSnapshotForLogging { get; set; }
    }
}
