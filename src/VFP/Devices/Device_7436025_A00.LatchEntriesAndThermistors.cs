/*
 * Fills the naming tables that label input and output latch signals and thermistor channels for
 * this device, and declares a public flag, UseTimedSnapshotForLogging. SetupLatchEntries clears
 * InputLatchEntries and OutputLatchEntries, then fills them from the character at index 8 of PIN,
 * so PIN must already be read before it is called. SetupThermistors clears Thermistors and refills
 * it with channel-number and label pairs, adding a second group when Features.TwoInverters is set.
 * Both methods clear before filling, so calling them again rebuilds the tables instead of
 * appending, and both are virtual so a derived device can supply other tables.
 */
using System;


namespace VFP.Devices
{
    internal partial class Device_7436025_A00 : AEDevice,
        VFP.Forms.ResetStatistics.IResetStatistics,
        VFP.Forms.Main.Input.IPowerOnOff,
        VFP.Forms.Main.Input.IControlMode,
        VFP.Forms.Main.Input.IRegulationMode,
        VFP.Forms.Main.Input.ISetpoint,
        VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IExternalReadbackBias,
        VFP.Forms.Main.Info.IUnitInfo,
        VFP.Forms.Main.Info.IFenneRo,
        VFP.Forms.Main.Info.IProcessStatus,
        VFP.Forms.Main.Info.IGeneratorReadings,
        VFP.Forms.Main.Info.IFaultsWarnings,
        VFP.Forms.Main.IBasicViewStandard,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndRampTime,
        VFP.Forms.Configuration.Frequency.IFrequencyBasic,
        VFP.Forms.Configuration.Frequency.ITuningParameters,
        VFP.Forms.Configuration.Frequency.IGammaThreshold,
        VFP.Forms.Configuration.Frequency.IIgnitionMode,
        VFP.Forms.Configuration.Frequency.IFrequencyStep,
        VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
        VFP.Forms.Configuration.Frequency.ISweepAutoFrequency,
        VFP.Forms.Configuration.Frequency.ISweepParameters,
        VFP.Forms.Configuration.Frequency.IFrequencySkip,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTime,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
        VFP.Forms.Configuration.Frequency.IFastIgnition,
        VFP.Forms.Configuration.Pulsing.IPulsingMode,
        VFP.Forms.Configuration.Pulsing.IPulsingParameters,
        VFP.Forms.Configuration.Pulsing.ISyncDelaySinglePulsing,
        VFP.Forms.Configuration.Pulsing.ISlaveSinglePulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingOutput,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        VFP.Forms.Configuration.Pulsing.IPulsingRamp,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        VFP.Forms.Configuration.Limits.IPowerLimits,
        VFP.Forms.Configuration.SetpointRamping.ISetPointRamping,
        VFP.Forms.Configuration.AutoStability.IAutoStabilityExtended,
        VFP.Forms.Configuration.AutoStability.IAutoStability,
        VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer,
        VFP.Forms.Configuration.ControlLoopGain.IControlLoopGain,
        VFP.Forms.Configuration.General.ISetpointChangeMaskTime,
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.Network.INetwork,
        VFP.Forms.Configuration.Watchdog.IWatchdog,
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Configuration.PIN.IExtendedPINReadOnly,
        VFP.Forms.AutoRun.IAutoRun,
        VFP.Forms.Technical.PIN.IPINEdit,
        VFP.Forms.Technical.PIN.IExtendedPINEdit,
        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        VFP.Forms.Technical.Fan.IFanOperation4,
        VFP.Forms.Technical.Fan.IFanSpeed,
        VFP.Forms.Technical.Fan.IFanSmokeDetector2,
        VFP.Forms.Technical.LEDPanel.ILEDPanel,
        VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration,
        VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration,
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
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
        VFP.Forms.Technical.DMA.IRegisterEditor32Bit,
        VFP.Forms.Technical.DMA.IDCSectionFPGA,
        VFP.Forms.Technical.DMA.IZynqRegisterSection,
        VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientDualInverter,
        VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient,
        VFP.Forms.Technical.Thermistor.IAirFlowCFM,
        VFP.Forms.Technical.Thermistor.IThermistorDeltaTemperature,
        VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection,
        VFP.Forms.Technical.UserCard.IUserCardBase,
        VFP.Forms.Technical.UserCard.IOutputLatchData,
        VFP.Forms.Technical.UserCard.IInputLatchData,
        VFP.Forms.Technical.UserCard.IUserCardSetpointInput,
        VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,
        VFP.Forms.Technical.UserCard.IForwardPowerDAC,
        VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
        VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
        VFP.Forms.Configuration.IMD.IIMDControl,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        VFP.Forms.Configuration.SerialPort.ISerialPort,
        VFP.Forms.Configuration.Recipe.IRecipe,
        VFP.Forms.Configuration.IEditRecipeFinalOutput,
        VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.EEPROM.IEEPROMDigitalSignature,
        VFP.Forms.EEPROM.IEEPROM,
        VFP.Forms.ConfigFileEditor.IConfigFile,
        VFP.Forms.Statistics.IStatisticsDisplay,
        VFP.Forms.Statistics.IStatisticsSamplePulseMaskAcquisitionPercentMode,
        VFP.Forms.Statistics.IStatisticsSamplePulseMaskAcquisition,
        VFP.Forms.Statistics.IStatisticsSamplePulseMask,
        VFP.Forms.Statistics.IStatisticsSampleParams,
        VFP.Forms.Logging.ILogging,
        VFP.Forms.SmithChart.ISmithChart,
        VFP.Forms.Monitor.IMonitor,
        VFP.Forms.DataLogging.IDataLogging,
        VFP.Forms.DataLogging.IInternalLogging,
        VFP.Forms.DataLogging.ILoggingEvent,
        VFP.Forms.DataLogging.ICommunicationLogging,
        VFP.Forms.SweepLog.ISweepLog,
        VFP.Forms.EasyButton.IEasyButtonConfigFile,
        VFP.Forms.EasyButton.IEasyButton
    {

        // UseTimedSnapshotForLogging set (default) to false means:
        // INTL logging measurements Power, Voltage, Current etc.
        // are always taken at same time the log entry is saved
        // regardless from where the log request is issued.
        // 
        // Setting it to true means:
        // INTL logging measurements Power, Voltage, etc.
        // are taken at the time the
        // log entry is saved
        // IF the log entry is issued 
        // from UI - Generator - Internal Log Form
        // BUT 
        // follow existing code when issued by the user pressing
        // the "F3: Log button, or Auto logging
        public bool UseTimedSnapshotForLogging { get; set; }

        // Picks one naming layout from the character at index 8 of PIN, so PIN needs at least nine
        // characters; the comparison is case-sensitive, so 'g' or 'k' match no branch. In each
        // branch only the listed keys get a name, and the keys run from 0 to 6 for inputs and 0 to
        // 4 for outputs.
        protected virtual void SetupLatchEntries() {
            // Both tables are emptied first, so a PIN character that matches no branch leaves them
            // empty rather than keeping names from an earlier call or another layout.
            this.InputLatchEntries.Clear();
            this.OutputLatchEntries.Clear();

            // '2' and 'G' share this layout. Input key 6 is always "RF On Status" in every branch,
            // while keys 3, 4 and 5 stay unnamed here.
            if(PIN[8] == '2' || PIN[8] == 'G') { //GHW
                this.InputLatchEntries[0] = "RF_PWR_ON";
                this.InputLatchEntries[1] = "BIAS_PWR_REG";
                this.InputLatchEntries[2] = "FWD_LOAD_REG";
                this.InputLatchEntries[6] = "RF On Status";
                this.OutputLatchEntries[0] = "SETPOINT_STATUS";
                this.OutputLatchEntries[1] = "OVERTEMP";
                this.OutputLatchEntries[2] = "AC_ON";
                this.OutputLatchEntries[3] = "CEX_LOCK";
            } else if(PIN[8] == '3') { //Forward Feedback N900
                // Same names as the '2'/'G' layout except that input key 1 is left unnamed and
                // output key 4 is added as RF_ON_STATUS, giving five output names instead of four.
                this.InputLatchEntries[0] = "RF_PWR_ON";
                this.InputLatchEntries[2] = "FWD_LOAD_REG";
                this.InputLatchEntries[6] = "RF On Status";
                this.OutputLatchEntries[0] = "SETPOINT_STATUS";
                this.OutputLatchEntries[1] = "OVERTEMP";
                this.OutputLatchEntries[2] = "AC_ON";
                this.OutputLatchEntries[3] = "CEX_LOCK";
                this.OutputLatchEntries[4] = "RF_ON_STATUS";
            } else if (PIN[8] == '8') { // N1200
                // This layout renames several inputs: key 0 is RF_ENABLE instead of RF_PWR_ON, and
                // key 1 is LOW_SCALE instead of BIAS_PWR_REG. It names input keys 4 and 5, which
                // no other branch uses. Only output keys 1 and 4 are named, so a caller looking up
                // outputs 0, 2 or 3 finds no name.
                this.InputLatchEntries[0] = "RF_ENABLE";
                this.InputLatchEntries[1] = "LOW_SCALE";
                this.InputLatchEntries[2] = "FWD_LOAD_REG";
                this.InputLatchEntries[4] = "PULSE_OUTPUT_SEL";
                this.InputLatchEntries[5] = "FREQ_MODE_SEL";
                this.InputLatchEntries[6] = "RF On Status";
                this.OutputLatchEntries[1] = "GEN_STATUS";
                this.OutputLatchEntries[4] = "RF_ON_STATUS";
            } else if (PIN[8] == '9') { //N900
                // Produces exactly the same names as the '2'/'G' branch; the two are kept as
                // separate branches, so changing one does not change the other.
                this.InputLatchEntries[0] = "RF_PWR_ON";
                this.InputLatchEntries[1] = "BIAS_PWR_REG";
                this.InputLatchEntries[2] = "FWD_LOAD_REG";
                this.InputLatchEntries[6] = "RF On Status";
                this.OutputLatchEntries[0] = "SETPOINT_STATUS";
                this.OutputLatchEntries[1] = "OVERTEMP";
                this.OutputLatchEntries[2] = "AC_ON";
                this.OutputLatchEntries[3] = "CEX_LOCK";
            } else if(PIN[8] == 'K') {  //N450G
                // Names only input keys 0 and 6. RF_ON_STATUS sits at output key 3 here, not key 4
                // as in the '3' and '8' layouts, so code that reads output names must not assume a
                // fixed key for it.
                this.InputLatchEntries[0] = "RF_PWR_ON";
                this.InputLatchEntries[6] = "RF On Status";
                this.OutputLatchEntries[0] = "SETPOINT_STATUS";
                this.OutputLatchEntries[1] = "OVERTEMP";
                this.OutputLatchEntries[2] = "AC_ON";
                this.OutputLatchEntries[3] = "RF_ON_STATUS";
            }
        }

        // Builds the list of thermistor channels as pairs of channel number and display label.
        // Example: a device without TwoInverters gets four entries, channels 0 to 3; a device with
        // it gets nine entries, channels 0 to 3, 8 to 11 and 16.
        protected virtual void SetupThermistors() {
            // Clearing first keeps repeated calls from listing the same channel twice.
            this.Thermistors.Clear();
            // The first four channels are added for every device; their order in the list is the
            // order in which they are added.
            this.Thermistors.Add(new Tuple<ushort, string>(0, "Ambient Inverter 1"));
            this.Thermistors.Add(new Tuple<ushort, string>(1, "Heated Inverter 1"));
            this.Thermistors.Add(new Tuple<ushort, string>(2, "DC Coldplate Inverter 1"));
            this.Thermistors.Add(new Tuple<ushort, string>(3, "RF Coldplate Inverter 1"));
            // The extra channels are added only when Features.TwoInverters is set, so Features
            // must be available before this runs.
            if(this.Features.TwoInverters) {
                // The second-inverter channel numbers leave a gap after 3, and their labels come
                // in a different order than those of the first inverter: DC, RF, Ambient and then
                // Heated, against Ambient, Heated, DC and RF. Code that pairs the two inverters by
                // position in the list would therefore mismatch them.
                this.Thermistors.Add(new Tuple<ushort, string>(8, "DC Coldplate 2"));
                this.Thermistors.Add(new Tuple<ushort, string>(9, "RF Coldplate 2"));
                this.Thermistors.Add(new Tuple<ushort, string>(10, "Ambient Inverter 2"));
                this.Thermistors.Add(new Tuple<ushort, string>(11, "Heated Inverter 2"));
                // Channel 16 is only present on a device with two inverters; a single-inverter
                // device has no entry for it.
                this.Thermistors.Add(new Tuple<ushort, string>(16, "Combiner"));
            }
        }

    } // class Device_7436025_A00 : AEDevice
} // namespace VFP.Devices
