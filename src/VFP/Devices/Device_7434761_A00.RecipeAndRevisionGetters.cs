using System;
using System.Text;
using System.IO;
using AECommLibrary;
using System.Windows.Forms;
using System.Threading;

namespace VFP.Devices
{
    partial class Device_7434761_A00 : AEDevice,
        
        // Main Window
        Forms.Main.Input.IPowerOnOff, 
        Forms.Main.Input.IPhaseAngleMode, 
        Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        Forms.Main.Readout.IPhaseReadoutSingleDualPulsingTuningPlane, 
        Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation164, 
        Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnly, 
        Forms.Main.Readout.IOutputVoltageCurrentDualPulsingTuningPlaneControl, 
        Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        Forms.Main.Input.IRegulationMode,
        Forms.Main.Input.IControlMode, 
        Forms.Main.Input.ISetpoint,
        Forms.Main.Input.ISetpointPowerAndCurrentDualLevelPulsingCurrentRegulation, 
        Forms.Main.Input.ISetpointDualLevelPulsing,
        Forms.Main.Readout.IExternalReadbackBias,
        Forms.Main.Info.IUnitInfo,
        Forms.Main.Info.IGeneratorReadings,
        Forms.Main.Info.IFenneRo,
        Forms.Main.Info.IProcessStatus,
        Forms.Main.Info.IFaultsWarnings,
        Forms.Main.IBasicViewDualPulsing,
        Forms.Main.IBasicViewStandard,



        // Serial Port
        Forms.Configuration.SerialPort.ISerialPort,

        // Network
        Forms.Configuration.Network.INetwork,

        // Watchdog
        Forms.Configuration.Watchdog.IWatchdog,
        
        // Power Limits
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent,
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegMode,
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode,
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        Forms.Configuration.Limits.IPowerLimits,

        // Setpoint Ramping
        Forms.Configuration.SetpointRamping.ISetpointRampingDLPCurrentRegModeControl,
        Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
        Forms.Configuration.SetpointRamping.IRampingMemoryMode,

        // RTC
        Forms.Configuration.RTC.IRealTimeClock,

        // Recipe
        Forms.Configuration.Recipe.IRecipe,
        Forms.Configuration.IEditRecipeDualPulsing,
        Forms.Configuration.IEditRecipe,

        // PIN
        Forms.Configuration.PIN.IPINReadOnly,

        // Arc Management
        Forms.Configuration.ArcManagement.IArcConfiguration,
        Forms.Configuration.ArcManagement.IArcStatus,

        // CEX
        Forms.Configuration.CEX.ICexControl,

        // IMD
        Forms.Configuration.IMD.IIMDControl,

        // Current Regulation
        Forms.Configuration.CurrentRegulationMode.ICurrentRegModeIgnition,

        // Low Real Impedance
        Forms.Configuration.SpecialAlgorithms.ILowRealImpedance,

        // Pulsing - generic
        Forms.Configuration.Pulsing.IPulsingMode,
        Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend,
        Forms.Configuration.Pulsing.IPulsingParameters,
        Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        Forms.Configuration.Pulsing.ISlaveDualPulsing,
        Forms.Configuration.Pulsing.IPulsingOutput,
        Forms.Configuration.Pulsing.IPulsingRamp,
        Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        Forms.Configuration.Pulsing.IPulsingCapabilities, // pulse setup interface
        Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
        Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        Forms.Configuration.Pulsing.IPulseModulation,

        // Frequency
        // Fast Ignition
        Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        Forms.Configuration.Frequency.IFastIgnitionTuning,
        Forms.Configuration.Frequency.IFastIgnition,
        Forms.Configuration.Frequency.IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasic,
        Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        // Gamma Threshold
        Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,  
        // Frequency Ignition
        Forms.Configuration.Frequency.IIgnitionMode,
        // Frequency Step
        Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyStep,
        Forms.Configuration.Frequency.IFrequencyStepGain,
        // Frequency Tuning
        Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
        Forms.Configuration.Frequency.IFrequencyTuningMode,
        Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        Forms.Configuration.Frequency.ISweepParametersFreqStepDirectionMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencySkip,
        Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnition,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenths,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        Forms.Configuration.Frequency.IModelBasedPhaseAngleThreshold,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        // User Card Setup
        Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        Forms.Configuration.UserCard.IUserCardLowScale,
        Forms.Configuration.UserCard.IUserCardConfiguration,


        // Pulsing - dual pulsing
        Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,

        // General
        Forms.Configuration.General.ISetpointChangeMaskTime,
        Forms.Configuration.General.IUnlockedFaultLatchState,

        // Config File
        Forms.Configuration.ConfigFile.IDeviceConfig,

        // Sync Technologies
        Forms.Configuration.SyncTech.ISyncTech,

        // Smith Chart
        Forms.SmithChart.ISmithChart,

        // Logging
        Forms.Logging.ILogging,

        // Monitor
        Forms.Monitor.IMonitor,

        // Statistics Display tab of the divided FastDAQ Pannel
        Forms.Statistics.IStatisticsDisplay,

        // Statistics Parameters
        Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,

        // Fast DAQ Panel (FastDAQ tab of the divided FastDAQ Panel)
        Forms.FastDAQ.IFastDAQ,

        // Temporary PIN 
        Forms.Technical.PIN.ITemporaryPINEdit,
        Forms.Technical.PIN.IPINEdit,

        // Control Loop
        Forms.Technical.ControlLoop.ILoopOperation,
        Forms.Technical.ControlLoop.IDACSlider,

        // SP15 ADC Data
        Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        Forms.Technical.SPIBusADCData.IMainBoostADC,
        Forms.Technical.SPIBusADCData.IBuckADC,
        Forms.Technical.SPIBusADCData.IRFControlADC,

        // Measurement Data
        Forms.Technical.Measurement.IMeasurementData,
        Forms.Technical.Measurement.IMeasurementCorrectionFactorsDynamic,
        Forms.Technical.Measurement.IPhaseAngleFET,

        // User Card
        Forms.Technical.UserCard.IUserCardBase,
        Forms.Technical.UserCard.IInputLatchData,
        Forms.Technical.UserCard.IOutputLatchData,
        Forms.Technical.UserCard.IUserCardSetpointInput,
        Forms.Technical.UserCard.IUserCardDCBiasInput,
        Forms.Technical.UserCard.IForwardPowerDAC,
        Forms.Technical.UserCard.IReflectedPowerDAC,
        Forms.Technical.UserCard.IDeliveredPowerDAC,

        // Thermistors
        Forms.Technical.Thermistor.IColdplateWaterThermistor,
        Forms.Technical.Thermistor.IBoostThermistor,
        Forms.Technical.Thermistor.IBuckThermistor,
        Forms.Technical.Thermistor.IRFControlThermistor,

        // DMA
        Forms.Technical.DMA.IRegisterEditorDualPulsing,
        Forms.Technical.DMA.IDCSectionFPGA,

        // Maksed Faults
        Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        Forms.Technical.MaskedFaults.IMaskedFaultsNV,

        // Performance Monitor
        Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,

        // Fan
        Forms.Technical.Fan.IFanOperation4,
        Forms.Technical.Fan.IFanSpeed4SingleCommand,
        Forms.Technical.Fan.IFanAirFlow,

        // LED Panel
        Forms.Technical.LEDPanel.ILEDPanel,

        // DC Section
        Forms.Technical.DCSection.IACLine3Phase,
        Forms.Technical.DCSection.IDCVoltageCurrent,

        // CEX
        Forms.Technical.CEX.IPhaseOffsetCalibration,
        Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        Forms.Technical.CEX.IOutputPhaseCalibrationValue,

        // Log
        Forms.Technical.DCFaultLog.IDCFaultLog,

        // EEPROM
        Forms.EEPROM.IEEPROMDigitalSignature,
        Forms.EEPROM.IEEPROM,

        // Sweep Log
        Forms.SweepLog.ISweepLog,

        // Reset Statistics
        Forms.ResetStatistics.IResetStatistics,

        // Data Logging
        Forms.DataLogging.IDataLogging,
        Forms.DataLogging.IInternalLogging,
        Forms.DataLogging.ILoggingEvent,
        Forms.DataLogging.ICommunicationLogging,

        // Config File
        Forms.ConfigFileEditor.IConfigFile,

        // Easy Button
        Forms.EasyButton.IEasyButtonConfigFile,
        Forms.EasyButton.IEasyButton,

        // Auto Run
        Forms.AutoRun.IAutoRunDualPulsing,
        Forms.AutoRun.IAutoRun
    {
        #region Technical Commands

        /// <summary>
        /// Get uncorrected voltage measurement data
        /// </summary>
        /// <param name="reflectedQ">Reflected Q-Level Value</param>
        /// <param name="reflectedI">Reflected I-Level Value</param>
        /// <param name="forwardQ">Forward Q-Level Value</param>
        /// <param name="forwardI">Forward I-Level Value</param>
        /// <returns>0 if successful</returns>
        public virtual int GetUncorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            // Command 182 carries a one-byte selector: 0 returns uncorrected voltage, 1 corrected
            // voltage, 2 corrected power, all in the same 16-byte layout.
            AEBusCmdData busData = new AEBusCmdData((byte)182);
            busData.WriteByte(0);

            // On a nonzero code the ref arguments are returned untouched, so callers keep whatever
            // values they passed in.
            int rc = Comm.Execute(busData);
            if (rc != 0)
                return rc;

            // Fields are read as four consecutive 32-bit little-endian integers at offsets 0, 4, 8
            // and 12, so the reply must hold at least 16 bytes or BitConverter throws.
            reflectedQ = BitConverter.ToInt32(busData.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(busData.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(busData.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(busData.ReceivedData, 12);

            return rc;
        }

        /// <summary>
        /// Get corrected voltage measurement data
        /// </summary>
        /// <param name="reflectedQ">Reflected Q-Level Value</param>
        /// <param name="reflectedI">Reflected I-Level Value</param>
        /// <param name="forwardQ">Forward Q-Level Value</param>
        /// <param name="forwardI">Forward I-Level Value</param>
        /// <returns>0 if successful</returns>
        public virtual int GetCorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)182);
            // Selector 1 gives the corrected voltage set; the reply layout is the same as for
            // selector 0.
            busData.WriteByte(1);

            int rc = Comm.Execute(busData);
            if (rc != 0)
                return rc;

            reflectedQ = BitConverter.ToInt32(busData.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(busData.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(busData.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(busData.ReceivedData, 12);

            return rc;
        }

        /// <summary>
        /// Get corrected power measurement data
        /// </summary>
        /// <param name="reflectedQ">Reflected Q-Level Value</param>
        /// <param name="reflectedI">Reflected I-Level Value</param>
        /// <param name="forwardQ">Forward Q-Level Value</param>
        /// <param name="forwardI">Forward I-Level Value</param>
        /// <returns>0 if successful</returns>
        public virtual int GetCorrectedPowerMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)182);
            // Selector 2 gives corrected power; the four values keep the same order and offsets as
            // the voltage reads.
            busData.WriteByte(2);

            int rc = Comm.Execute(busData);
            if (rc != 0)
                return rc;

            reflectedQ = BitConverter.ToInt32(busData.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(busData.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(busData.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(busData.ReceivedData, 12);

            return rc;
        }
        /// <summary>
        /// Get User Card Output Latch Data
        /// </summary>
        /// <param name="data">Data byte</param>
        /// <returns>0 if successful</returns>
        public virtual int GetUserCardOutputLatchData(ref byte data)
        {
            // Command 183 selector 0 reads the user card output latch; selector 1 reads the LED
            // panel latch from the same command.
            AEBusCmdData busData = new AEBusCmdData((byte)183);
            busData.WriteByte(0);

            int rc = Comm.Execute(busData);
            if (rc != 0)
                return rc;

            // Only the first reply byte is used, so the latch state fits in eight bits.
            data = busData.ReceivedData[0];

            return rc;
        }
        /// <summary>
        /// Get LED Panel Output Latch Data
        /// </summary>
        /// <param name="data">Data byte</param>
        /// <returns>0 if successful</returns>
        public virtual int GetLEDPanelOutputLatchState(ref byte data)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)183);
            // Selector 1 picks the LED panel latch instead of the user card latch.
            busData.WriteByte(1);

            int rc = Comm.Execute(busData);
            if (rc != 0) return rc;

            data = busData.ReceivedData[0];

            return rc;
        }

        #endregion

        #region Recipe

        /// <summary>
        /// Get recipe number of steps
        /// </summary>
        /// <param name="recipe">Recipe to read (1 - 50)</param>
        /// <param name="steps">Number of steps in recipe</param>
        /// <returns>0 if successful</returns>
        public virtual int GetRecipeNumSteps(byte recipe, ref int steps)
        {
            // Command 188 always takes four bytes: recipe, scope, step, field. A scope of 0
            // addresses the whole recipe, so the step byte is sent as zero.
            AEBusCmdData busData = new AEBusCmdData((byte)188);
            busData.WriteByte(recipe);
            // Scope 0 with field 0 returns the step count; field 1 returns the iteration count.
            busData.WriteByte(0);
            busData.WriteByte(0);  // Not used
            busData.WriteByte(0);

            int rc = Comm.Execute(busData);
            if (rc != 0)
                return rc;

            steps = BitConverter.ToInt32(busData.ReceivedData, 0);

            return rc;
        }

        /// <summary>
        /// Get recipe number of iterations
        /// </summary>
        /// <param name="recipe">Recipe to read (1 - 50)</param>
        /// <param name="iterations">Number of iterations</param>
        /// <returns>0 if successful</returns>
        public virtual int GetRecipeNumIterations(byte recipe, ref int iterations)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)188);
            busData.WriteByte(recipe);
            busData.WriteByte(0);
            busData.WriteByte(0);  // Not used
            // Field 1 under recipe scope selects the iteration count.
            busData.WriteByte(1);

            int rc = Comm.Execute(busData);
            if (rc != 0)
                return rc;

            iterations = BitConverter.ToInt32(busData.ReceivedData, 0);

            return rc;
        }

        // Scope 1 addresses a single step; field 0 of a step is its type.
        public virtual int GetRecipeStepType(byte recipe, byte step, ref int stepType)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)188);
            busData.WriteByte(recipe);
            // Scope 1 is the path 1 step table, the same one the state overloads pick for any
            // state other than 0.
            busData.WriteByte(1);
            busData.WriteByte(step);
            busData.WriteByte(0);

            int rc = Comm.Execute(busData);
            if (rc != 0)
                return rc;

            stepType = BitConverter.ToInt32(busData.ReceivedData, 0);

            return rc;
        }

        /// <summary>
        /// Gets time in microseconds for a recipe step
        /// </summary>
        /// <param name="recipe">Recipe to read (1 - 50)</param>
        /// <param name="step">Recipe step being read</param>
        /// <param name="duration">Time in mircoseconds</param>
        /// <returns>0 if successful</returns>
        public virtual int GetRecipeStepDuration(byte recipe, byte step, ref int duration)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)188);
            busData.WriteByte(recipe);
            busData.WriteByte(1);
            busData.WriteByte(step);
            // Field 1 of a step is its duration, in microseconds according to the summary above.
            busData.WriteByte(1);

            int rc = Comm.Execute(busData);
            if (rc != 0)
                return rc;

            duration = BitConverter.ToInt32(busData.ReceivedData, 0);

            return rc;
        }

        /// <summary>
        /// Gets recipe step value path 1
        /// </summary>
        /// <param name="recipe">Recipe to read (1 - 50)</param>
        /// <param name="step">Recipe step being read</param>
        /// <param name="setpoint">Setpoint: Current - milliamps, Power - watts</param>
        /// <returns>0 if successful</returns>
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, ref int setpoint)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)188);
            busData.WriteByte(recipe);
            busData.WriteByte(1);
            busData.WriteByte(step);
            // Field 2 of a step is its setpoint; the unit depends on the regulation mode.
            busData.WriteByte(2);

            int rc = Comm.Execute(busData);
            if (rc != 0)
                return rc;

            setpoint = BitConverter.ToInt32(busData.ReceivedData, 0);

            return rc;
        }

        /// <summary>
        /// Gets recipe step value path 1/path 2
        /// </summary>
        /// <param name="recipe">Recipe to read (1 - 50)</param>
        /// <param name="step">Recipe step being read</param>
        /// <param name="state">Power supply state index (0-1)</param>
        /// <param name="setpoint">Setpoint: Current - milliamps, Power - watts</param>
        /// <returns>0 if successful</returns>
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, int state, ref int setpoint)
        {
            // The scope byte depends on state: state 0 sends 2 and every other value sends 1, so
            // state 0 does not map to the same table as the single-path overload.
            AEBusCmdData busData = new AEBusCmdData((byte)188);
            busData.WriteByte(recipe);
            // Any nonzero state, not only 1, falls through to scope 1.
            if (state == 0)
                busData.WriteByte(2);
            else
                busData.WriteByte(1);
            busData.WriteByte(step);
            busData.WriteByte(2);

            int rc = Comm.Execute(busData);
            if (rc != 0)
                return rc;

            setpoint = BitConverter.ToInt32(busData.ReceivedData, 0);

            return rc;
        }

        /// <summary>
        /// Gets recipe step ramp mode 0-4(NONE, COS2, LIN, JUMP, PID) path 1
        /// </summary>
        /// <param name="recipe">Recipe to read (1 - 50)</param>
        /// <param name="step">Recipe step being read</param>
        /// <param name="rampMode">Ramping mode. See AECommConsts.RampModes</param>
        /// <returns>0 if successful</returns>
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, ref int rampMode)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)188);
            busData.WriteByte(recipe);
            busData.WriteByte(1);
            busData.WriteByte(step);
            // Field 3 of a step is the ramp mode, reported as a 32-bit value with the range 0 to 4
            // given in the summary.
            busData.WriteByte(3);

            int rc = Comm.Execute(busData);
            if (rc != 0)
                return rc;

            rampMode = BitConverter.ToInt32(busData.ReceivedData, 0);

            return rc;
        }

        /// <summary>
        /// Gets recipe step ramp mode 0-4(NONE, COS2, LIN, JUMP, PID) path 1/path 2
        /// </summary>
        /// <param name="recipe">Recipe to read (1 - 50)</param>
        /// <param name="step">Recipe step being read</param>
        /// <param name="state">Power supply state index (0-1)</param>
        /// <param name="rampMode">Ramping mode</param>
        /// <returns>0 if successful</returns>
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, int state, ref int rampMode)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)188);
            busData.WriteByte(recipe);
            // Same state-to-scope mapping as the setpoint overload: state 0 sends scope 2,
            // anything else sends scope 1.
            if (state == 0)
                busData.WriteByte(2);
            else
                busData.WriteByte(1);
            busData.WriteByte(step);
            busData.WriteByte(3);

            int rc = Comm.Execute(busData);
            if (rc != 0)
                return rc;

            rampMode = BitConverter.ToInt32(busData.ReceivedData, 0);

            return rc;
        }

        /// <summary>
        /// Gets recipe ramp rate, current regulation mode watts/uSec, power regulation mode - kw/sec path 1
        /// </summary>
        /// <param name="recipe">Recipe to read (1 - 50)</param>
        /// <param name="step">Recipe step being read</param>
        /// <param name="rampRate">Ramp Rate: WPerUSec (current), KWPerSec (power)</param>
        /// <returns>0 if successful</returns>
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, ref int rampRate)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)188);
            busData.WriteByte(recipe);
            busData.WriteByte(1);
            busData.WriteByte(step);
            // Field 4 of a step is the ramp rate; its unit changes with the regulation mode, so
            // the raw integer has no fixed unit.
            busData.WriteByte(4);

            int rc = Comm.Execute(busData);
            if (rc != 0)
                return rc;

            rampRate = BitConverter.ToInt32(busData.ReceivedData, 0);

            return rc;
        }

        /// <summary>
        /// Gets recipe ramp rate, current regulation mode watts/uSec, power regulation mode - kw/sec path 1/path 2
        /// </summary>
        /// <param name="recipe">Recipe to read (1 - 50)</param>
        /// <param name="step">Recipe step being read</param>
        /// <param name="state">Power supply state index (0=State1, 1=State2)</param>
        /// <param name="rampRate">Ramp rate: WPerUSec (current), KWPerSec (power)</param>
        /// <returns>0 if successful</returns>
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, int state, ref int rampRate)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)188);
            busData.WriteByte(recipe);
            // State 0 selects scope 2; every other state selects scope 1.
            if (state == 0)
                busData.WriteByte(2);
            else
                busData.WriteByte(1);
            busData.WriteByte(step);
            busData.WriteByte(4);

            int rc = Comm.Execute(busData);
            if (rc != 0)
                return rc;

            rampRate = BitConverter.ToInt32(busData.ReceivedData, 0);

            return rc;
        }

        /// <summary>
        /// Gets recipe frequency ramping mode 0-4(NONE, COS2, LIN, JUMP, PID) path 1
        /// </summary>
        /// <param name="recipe">Recipe to read (1 - 50)</param>
        /// <param name="step">Recipe step being read</param>
        /// <param name="freqMode">Frequency ramping mode. See AECommConsts.RampModes</param>
        /// <returns>0 if successful</returns>
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, ref int freqMode)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)188);
            busData.WriteByte(recipe);
            busData.WriteByte(1);
            busData.WriteByte(step);
            // Field 5 of a step is the frequency ramping mode, using the same 0 to 4 range as the
            // power ramp mode.
            busData.WriteByte(5);

            int rc = Comm.Execute(busData);
            if (rc != 0)
                return rc;

            freqMode = BitConverter.ToInt32(busData.ReceivedData, 0);

            return rc;
        }

        /// <summary>
        /// Gets recipe frequency ramping mode 0-4(NONE, COS2, LIN, JUMP, PID) path 1/path 2
        /// </summary>
        /// <param name="recipe">Recipe to read (1 - 50)</param>
        /// <param name="step">Recipe step being read</param>
        /// <param name="state">Power supply state index (0=State1, 1=State2)</param>
        /// <param name="freqMode">Frequency ramping mode. See AECommConsts.RampModes</param>
        /// <returns>0 if successful</returns>
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, int state, ref int freqMode)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)188);
            busData.WriteByte(recipe);
            // Same state mapping: state 0 sends scope 2, any other value sends scope 1.
            if (state == 0)
                busData.WriteByte(2);
            else
                busData.WriteByte(1);
            busData.WriteByte(step);
            busData.WriteByte(5);

            int rc = Comm.Execute(busData);
            if (rc != 0)
                return rc;

            freqMode = BitConverter.ToInt32(busData.ReceivedData, 0);

            return rc;
        }

        /// <summary>
        /// Gets Recipe Step Frequency Value. Path 1.
        /// </summary>
        /// <param name="recipe">Recipe to read (1 - 50)</param>
        /// <param name="step">Recipe step being read</param>
        /// <param name="frequency">Frequency - In Hz</param>
        /// <returns>0 if successful</returns>
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, ref int frequency)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)188);
            busData.WriteByte(recipe);
            busData.WriteByte(1);
            busData.WriteByte(step);
            // Field 6 of a step is the step frequency in hertz.
            busData.WriteByte(6);

            int rc = Comm.Execute(busData);
            if (rc != 0)
                return rc;

            frequency = BitConverter.ToInt32(busData.ReceivedData, 0);

            return rc;
        }

        /// <summary>
        /// Gets Recipe Step Frequency Value. Path 1 & 2.
        /// </summary>
        /// <param name="recipe">Recipe to read (1 - 50)</param>
        /// <param name="step">Recipe step being read</param>
        /// <param name="state">Power supply state index (0=State1, 1=State2)</param>
        /// <param name="frequency">Frequency - In Hz</param>
        /// <returns>0 if successful</returns>
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, int state, ref int frequency)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)188);
            busData.WriteByte(recipe);
            // State 0 goes to scope 2 and every other value to scope 1, as in the other state
            // overloads.
            if (state == 0)
                busData.WriteByte(2);
            else
                busData.WriteByte(1);
            busData.WriteByte(step);
            busData.WriteByte(6);

            int rc = Comm.Execute(busData);
            if (rc != 0)
                return rc;

            frequency = BitConverter.ToInt32(busData.ReceivedData, 0);

            return rc;
        }

        public virtual int GetActiveRecipe(ref byte recipe)
        {
            // This sends the same request as GetRecipeStatus and keeps only the first reply byte,
            // the active recipe number.
            AEBusCmdData busData = new AEBusCmdData((byte)189);
            busData.WriteByte(1);

            int rc = Comm.Execute(busData);
            if (rc != 0)
                return rc;

            recipe = busData.ReceivedData[0];

            return rc;
        }

        /// <summary>
        /// Gets recipe status. Path 1.
        /// </summary>
        /// <param name="activeRecipe">Active recipe number 1 through 50</param>
        /// <param name="recipeIteration">Recipe iteration</param>
        /// <param name="recipeStep">Active recipe step 1 through 50</param>
        /// <param name="statusFlags">Status flags: bit0-recipe active, 
        /// bit1-pulse on step, bit2-shutdown limit reached, bit3-connected to serial port</param>
        /// <returns>0 if successful</returns>
        public virtual int GetRecipeStatus(out byte activeRecipe, out UInt16 recipeIteration, out byte recipeStep, out byte statusFlags)
        {
            // The out values are zeroed first so that a failed call still leaves defined results,
            // since C# requires every out parameter to be assigned.
            activeRecipe = 0;
            recipeIteration = 0;
            recipeStep = 0;
            statusFlags = 0;

            AEBusCmdData busData = new AEBusCmdData((byte)189);
            busData.WriteByte(1);

            int rc = Comm.Execute(busData);
            if (rc != 0)
                return rc;

            activeRecipe = busData.ReceivedData[0];
            // The iteration count is a 16-bit value at offsets 1 and 2, so the recipe step sits at
            // offset 3 and the flags at offset 4; the reply needs at least five bytes.
            recipeIteration = BitConverter.ToUInt16(busData.ReceivedData, 1);
            recipeStep = busData.ReceivedData[3];
            // The flags use bit 0 for recipe active, bit 1 for pulse on step, bit 2 for shutdown
            // limit reached and bit 3 for serial port connected.
            statusFlags = busData.ReceivedData[4];

            return rc;
        }

        #endregion // Recipe

        #region EEPROM

        /// <summary>
        /// Get EEPROM Memory Block
        /// </summary>
        /// <param name="moduleID">Module ID</param>
        /// <param name="blockOffset">Block Offset</param>
        /// <param name="data">EEPROM Data</param>
        /// <returns>0 if successful</returns>
        public virtual int GetEEPROM(byte moduleID, byte blockOffset, ref byte[] data)
        {
            // Command 190 sends module, block offset and a third byte of 3; only the first two
            // vary here.
            AEBusCmdData busData = new AEBusCmdData((byte)190);
            busData.WriteByte(moduleID);
            busData.WriteByte(blockOffset);
            busData.WriteByte(3);

            int rc = Comm.Execute(busData);
            if (rc != 0)
                return rc;

            // A fresh 248-byte array replaces the caller's array. Array.Copy throws if the reply
            // is shorter than 248 bytes, and any bytes beyond 248 are dropped.
            data = new Byte[248];
            Array.Copy(busData.ReceivedData, data, 248);

            return rc;
        }
        #endregion // EEPROM

        #region Misc Commands

        /// <summary>
        /// Get current control mode. The current control mode will indicate which setpoint type the unit
        /// is currently configured to use.
        /// </summary>
        /// <param name="mode">Power supply mode</param>
        /// <returns>0 if successful</returns>
        public virtual int GetLoopControlMode(ref ushort mode)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)192);
            // The selector byte equals the command number, 192.
            busData.WriteByte(192);

            int rc = Comm.Execute(busData);
            if (rc != 0)
                return rc;

            // The mode is a 16-bit value from the first two reply bytes.
            mode = BitConverter.ToUInt16(busData.ReceivedData, 0);

            return rc;
        }

        /// <summary>
        /// Get Pulse Frequency in Hertz.
        /// </summary>
        /// <param name="freq">frequency in hertz</param>
        /// <returns>0 if successful</returns>
        public virtual int GetPulseFrequency(out UInt32 freq)
        {
            // Zeroed before the request so a failed call returns 0 Hz rather than leaving the
            // value unassigned.
            freq = 0;

            // Command 193 sends no payload; the reply is a 32-bit unsigned frequency in hertz.
            AEBusCmdData busData = new AEBusCmdData((byte)193);

            int rc = Comm.Execute(busData);
            if (rc != 0)
                return rc;

            freq = BitConverter.ToUInt32(busData.ReceivedData, 0);

            return rc;
        }

        /// <summary>
        /// Get Pulse Duty Cycle in percent.
        /// </summary>
        /// <param name="dutyCycle">Duty cycle in percent</param>
        /// <returns>0 if successful</returns>
        public virtual int GetPulseDutyCycle(out UInt16 dutyCycle)
        {
            // Zeroed up front for the failure path, because out parameters must be assigned.
            dutyCycle = 0;

            // Command 196 sends no payload; only the first two reply bytes are read, as an
            // unsigned percent.
            AEBusCmdData busData = new AEBusCmdData((byte)196);

            int rc = Comm.Execute(busData);
            if (rc != 0)
                return rc;

            dutyCycle = BitConverter.ToUInt16(busData.ReceivedData, 0);

            return rc;
        }
        #endregion // Misc Commands

        #region Revision Numbers

        /// <summary>
        /// Get application and build revision number 
        /// </summary>
        /// <param name="revisionNum">Application and build number string</param>
        /// <returns>0 if successful</returns>
        public virtual int GetMotherboardFPGAFirmwareRevisionNumber(ref String revisionNum)
        {
            // Command 198 reads revision strings; the selector picks the board or file: 1, 4 to
            // 11, and 13 to 18 are used in this class.
            AEBusCmdData busData = new AEBusCmdData((byte)198);
            busData.WriteByte(1);

            int rc = Comm.Execute(busData);
            if (rc != 0)
                return rc;

            // The whole reported reply length is decoded with the system ANSI code page, and Trim
            // removes only leading and trailing whitespace. Embedded NUL padding is not whitespace
            // and stays in the string.
            revisionNum = Encoding.Default.GetString(busData.ReceivedData, 0, busData.ReceivedDataLength).Trim();

            return rc;
        }

        /// <summary>
        /// Get bootloader revision number 
        /// </summary>
        /// <param name="revisionNum">Bootloader build number string</param>
        /// <returns>0 if successful</returns>
        public virtual int GetColdfireBootloaderRevisionNumber(ref String revisionNum)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)198);
            busData.WriteByte(4);

            int rc = Comm.Execute(busData);
            if (rc != 0)
                return rc;

            // The second Trim has no effect because the first one already removed all surrounding
            // whitespace.
            revisionNum = Encoding.Default.GetString(busData.ReceivedData, 0, busData.ReceivedDataLength).Trim().Trim();

            return rc;
        }

        /// <summary>
        /// Get coldfire FPGA revision number 
        /// </summary>
        /// <param name="revisionNum">Coldfire FPGA revision number string</param>
        /// <returns>0 if successful</returns>
        public virtual int GetColdfireFPGARevisionNumber(ref String revisionNum)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)198);
            busData.WriteByte(5);

            int rc = Comm.Execute(busData);
            if (rc != 0)
                return rc;

            revisionNum = Encoding.Default.GetString(busData.ReceivedData, 0, busData.ReceivedDataLength).Trim();

            return rc;
        }

        /// <summary>
        /// Get commcard application revision number 
        /// </summary>
        /// <param name="revisionNum">Commcard application revision number string</param>
        /// <returns>0 if successful</returns>
        public virtual int GetCommCardAppRevisionNumber(ref String revisionNum)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)198);
            busData.WriteByte(6);

            int rc = Comm.Execute(busData);
            if (rc != 0)
                return rc;

            revisionNum = Encoding.Default.GetString(busData.ReceivedData, 0, busData.ReceivedDataLength).Trim();

            return rc;
        }

        /// <summary>
        /// Get commcard bootloader revision number 
        /// </summary>
        /// <param name="revisionNum">Commcard bootloader revision number string</param>
        /// <returns>0 if successful</returns>
        public virtual int GetCommCardBootloaderRevisionNumber(ref String revisionNum)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)198);
            busData.WriteByte(7);

            int rc = Comm.Execute(busData);
            if (rc != 0)
                return rc;

            revisionNum = Encoding.Default.GetString(busData.ReceivedData, 0, busData.ReceivedDataLength).Trim();

            return rc;
        }

        /// <summary>
        /// Get commcard FPGA revision number 
        /// </summary>
        /// <param name="revisionNum">Commcard FPGA revision number string</param>
        /// <returns>0 if successful</returns>
        public virtual int GetCommCardFPGARevisionNumber(ref String revisionNum)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)198);
            busData.WriteByte(8);

            int rc = Comm.Execute(busData);
            if (rc != 0)
                return rc;

            revisionNum = Encoding.Default.GetString(busData.ReceivedData, 0, busData.ReceivedDataLength).Trim();

            return rc;
        }

        /// <summary>
        /// Get DC Control Main FPGA revision number 
        /// </summary>
        /// <param name="revisionNum">String containing control mains FPGA revision number</param>
        /// <returns>0 if successful</returns>
        public virtual int GetDCControlMainFPGARevisionNumber(ref String revisionNum)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)198);
            busData.WriteByte(9);

            int rc = Comm.Execute(busData);
            if (rc != 0)
                return rc;

            revisionNum = Encoding.Default.GetString(busData.ReceivedData, 0, busData.ReceivedDataLength).Trim();

            return rc;
        }

        /// <summary>
        /// Get DC Control Boost FPGA revision number 
        /// </summary>
        /// <param name="revisionNum">String containing Control Boost revision number</param>
        /// <returns>0 if successful</returns>
        public virtual int GetDCControlBoostFPGARevisionNumber(ref String revisionNum)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)198);
            busData.WriteByte(10);

            int rc = Comm.Execute(busData);
            if (rc != 0)
                return rc;

            revisionNum = Encoding.Default.GetString(busData.ReceivedData, 0, busData.ReceivedDataLength).Trim();

            return rc;
        }

        /// <summary>
        /// Get DC Control Buck FPGA revision number 
        /// </summary>
        /// <param name="revisionNum">String containing Control Buck revision number</param>
        /// <returns>0 if successful</returns>
        public virtual int GetDCControlBuckFPGARevisionNumber(ref String revisionNum)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)198);
            busData.WriteByte(11);

            int rc = Comm.Execute(busData);
            if (rc != 0)
                return rc;

            revisionNum = Encoding.Default.GetString(busData.ReceivedData, 0, busData.ReceivedDataLength).Trim();

            return rc;
        }

        /// <summary>
        /// Get Front Panel revision number 
        /// </summary>
        /// <param name="revisionNum">revision number string</param>
        /// <returns>0 if successful</returns>
        public virtual int GetFrontPanelApplicationRevisionNumber(ref String revisionNum)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)198);
            // Selector 13 reads the front panel application revision; 12 is not used in this
            // class.
            busData.WriteByte(13);

            int rc = Comm.Execute(busData);
            if (rc != 0)
                return rc;

            revisionNum = Encoding.Default.GetString(busData.ReceivedData, 0, busData.ReceivedDataLength).Trim();

            return rc;
        }
        /// <summary>
        /// Get Front Panel bootloader revision number 
        /// </summary>
        /// <param name="revisionNum">revision number string</param>
        /// <returns>0 if successful</returns>
        public virtual int GetFrontPanelBootloaderRevisionNumber(ref String revisionNum)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)198);
            busData.WriteByte(14);

            int rc = Comm.Execute(busData);
            if (rc != 0)
                return rc;

            revisionNum = Encoding.Default.GetString(busData.ReceivedData, 0, busData.ReceivedDataLength).Trim();

            return rc;
        }

        /// <summary>
        /// Get config slot 1 file name 
        /// </summary>
        /// <param name="revisionNum">configuration file revision number string</param>
        /// <returns>0 if successful</returns>
        public virtual int GetConfigFile1RevisionNumber(ref String revisionNum)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)198);
            // Selectors 15 and 16 return the names of the files in config slots 1 and 2, even
            // though the out parameter is called revisionNum.
            busData.WriteByte(15);

            int rc = Comm.Execute(busData);
            if (rc != 0)
                return rc;

            revisionNum = Encoding.Default.GetString(busData.ReceivedData, 0, busData.ReceivedDataLength).Trim();

            return rc;
        }

        /// <summary>
        /// Get config slot 2 file name 
        /// </summary>
        /// <param name="revisionNum">configuration file revision number string</param>
        /// <returns>0 if successful</returns>
        public virtual int GetConfigFile2RevisionNumber(ref String revisionNum)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)198);
            busData.WriteByte(16);

            int rc = Comm.Execute(busData);
            if (rc != 0)
                return rc;

            revisionNum = Encoding.Default.GetString(busData.ReceivedData, 0, busData.ReceivedDataLength).Trim();

            return rc;
        }
        /// <summary>
        /// Get Com card Config1 file name 
        /// </summary>
        /// <param name="revisionNum">config file revision number string</param>
        /// <returns>0 if successful</returns>
        public virtual int GetComCardConfig1RevisionNum(ref String revisionNum)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)198);
            // Selectors 17 and 18 return the comm card config file names.
            busData.WriteByte(17);

            int rc = Comm.Execute(busData);
            if (rc != 0)
                return rc;

            revisionNum = Encoding.Default.GetString(busData.ReceivedData, 0, busData.ReceivedDataLength).Trim();

            return rc;
        }

        /// <summary>
        /// Get Com card Config2 file name 
        /// </summary>
        /// <param name="revisionNum">config file version number string</param>
        /// <returns>0 if successful</returns>
        public virtual int GetComCardConfig2RevisionNum(ref String revisionNum)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)198);
            busData.WriteByte(18);

            int rc = Comm.Execute(busData);
            if (rc != 0)
                return rc;

            revisionNum = Encoding.Default.GetString(busData.ReceivedData, 0, busData.ReceivedDataLength).Trim();

            return rc;
        }

        #endregion // Revision Numbers

        #region Arc Management

        /// <summary>
        /// Get arc events that have occurred and the time has not elapsed since the previous arc event
        /// </summary>
        /// <param name="events">Number of events since last run start</param>
        /// <returns>0 if successful</returns>
        public virtual int GetArcEventsPerRun(out UInt32 events)
        {
            // Zeroed first so a failed request reports zero events.
            events = 0;
            // Command 199 selector 1 returns the per-run arc count and selector 2 returns the
            // per-second rate, both as 32-bit unsigned values.
            AEBusCmdData busData = new AEBusCmdData((byte)199);
            busData.WriteByte(1);

            int rc = Comm.Execute(busData);
            if (rc != 0)
                return rc;

            events = BitConverter.ToUInt32(busData.ReceivedData, 0);

            return rc;
        }

        /// <summary>
        /// Get arc events per second
        /// </summary>
        /// <param name="events">Number of arc events per second</param>
        /// <returns>0 if successful</returns>
        public virtual int GetArcEventsPerSecond(out UInt32 events)
        {
            // Zeroed before the request, like the per-run count, so a failure reports zero.
            events = 0;
            AEBusCmdData busData = new AEBusCmdData((byte)199);
            busData.WriteByte(2);

            int rc = Comm.Execute(busData);
            if (rc != 0)
                return rc;

            events = BitConverter.ToUInt32(busData.ReceivedData, 0);

            return rc;
        }
        #endregion // Arc Managament
    }
}
