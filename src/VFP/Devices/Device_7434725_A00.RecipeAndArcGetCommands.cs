/*
 * Reads recipe step fields, recipe run status, EEPROM blocks, loop and pulse settings, firmware
 * revision strings and arc settings and counters from the generator over the AE bus. Every method
 * follows the same path: build an AEBusCmdData for a command number, append argument bytes that
 * pick the record or field, send it with Comm.Execute(cmd, true), and return its nonzero code at
 * once on failure. On success the method decodes fixed offsets of cmd.ReceivedData into the
 * caller's ref or out arguments and returns 0. Methods share no state beyond the Comm channel, so
 * they can be called in any order.
 */
using System;
using System.Text;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Main;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.Logging;
using VFP.Forms.Statistics;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.SPIBusADCData;

namespace VFP.Devices
{
    partial class Device_7434725_A00 : AEDevice, IPowerOnOff, IControlMode, IRegulationModeMultiLevelPulsing, IRegulationMode, ISetpointDualLevelPulsing, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFaultsWarnings, IFenneRo, IProcessStatus, IBasicViewDualPulsing, IBasicViewStandard, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, IFrequencyBasicMemoryAndRampTime, IFrequencyBasicAndMemoryMode, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionMultiLevelPulsing, IContinuousSweep, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPulseMeasurementDelays, IMeasuredPulsingParameters, IPulsingCapabilities, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseModulation, IPulseBoost, IPowerLimitsCorrectionCoeff, IPowerLimits, INetwork, IWatchdog, IIMDControl, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, ISerialPort, IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, ICexControl, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, IReflectedPowerTimer, IRealTimeClock, IDualPulsingParamConsolidated, IPINReadOnly, IExtendedPINReadOnly, ISetpointChangeMaskTime, IUnlockedFaultLatchState, ISyncTech, IReflectionCoefficient, IPINEdit, IExtendedPINEdit, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCRailVoltage, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IUserCardADC, IBuckADC, IBuckADC25, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditorDualPulsing, IDCSectionFPGA, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IMeasurementDelayTimeDualPulsing, IDCFaultLog, IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IEEPROMDigitalSignature, IEEPROM, IConfigFile, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ, IResetStatistics, ISmithChart, IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, ICustomerInternalDataLogging, ISweepLogWithPSync, ISweepLog, ITuningLogDualPulsing, ITuningLog, IDeviceConfig, IAutoRunDualPulsing, IAutoRun, IEasyButtonConfigFile, IEasyButton
    {
        #region IRecipe Interface Implementation

        // Reads field 0 of a recipe step with command 188. The request is four bytes: recipe, a
        // state selector (fixed at 1 here), step, and the field index. The other single-state
        // recipe getters below differ only in that last byte: 1 duration, 2 setpoint, 3 ramp mode,
        // 4 ramp rate, 5 frequency mode, 6 frequency.
        public virtual int GetRecipeStepType(byte recipe, byte step, ref int stepType)
        {
            var cmd = new AEBusCmdData((byte)188);
            cmd.WriteByte(recipe);
            // Selector 1 is the same byte the state overloads send for any nonzero state, so these
            // overloads read the same value as passing state 1.
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            // Field index 0 is what makes this read the step type rather than another field of the
            // same step.
            cmd.WriteByte(0);
            // Execute is called with true and the reply is read from cmd.ReceivedData after it
            // returns; any nonzero result is treated as failure.
            int retVal = Comm.Execute(cmd, true);
            // On failure the ref argument keeps whatever value the caller passed in, so callers
            // must check the return code before using it.
            if (retVal != 0) return retVal;

            // The first four reply bytes become a signed 32-bit value in the host's byte order;
            // for example bytes 0x10 0x00 0x00 0x00 give 16 on a little-endian machine.
            stepType = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return retVal;
        }

        /// <summary>
        /// Get the recipe step duration
        /// </summary>
        /// <param name="recipe">ID of the recipe</param>
        /// <param name="step">step number</param>
        /// <param name="duration">The duration of the step</param>
        public virtual int GetRecipeStepDuration(byte recipe, byte step, ref int duration)
        {
            // Same four-byte command 188 frame as GetRecipeStepType, with field index 1 instead of
            // 0.
            var cmd = new AEBusCmdData((byte)188);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            // Field index 1 selects the duration of the step.
            cmd.WriteByte(1);
            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0) return retVal;

            // Duration is returned as the raw device integer; no unit conversion is applied here.
            duration = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return retVal;
        }

        /// <summary>
        /// Get the recipe step setpoint, but no specific state.
        /// </summary>
        /// <param name="recipe">ID of the recipe</param>
        /// <param name="step">Step Number</param>
        /// <param name="setpoint">The setpoint of the step</param>
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, ref int setpoint)
        {
            // This is the single-state setpoint read; it always sends selector 1, matching the
            // state overload called with any nonzero state.
            var cmd = new AEBusCmdData((byte)188);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            // Field index 2 selects the setpoint.
            cmd.WriteByte(2);
            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0) return retVal;

            setpoint = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return retVal;
        }

        /// <summary>
        /// Get the recipe step setpoint.
        /// </summary>
        /// <param name="recipe">ID of the recipe</param>
        /// <param name="step">Step Number</param>
        /// <param name="state">State to query. 0 = state 0, otherwise state 1</param>
        /// <param name="setpoint">The setpoint of the step</param>
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, int state, ref int setpoint)
        {
            // Builds the same command 188 frame as the single-state overload but chooses the
            // second byte from state.
            var cmd = new AEBusCmdData((byte)188);
            cmd.WriteByte(recipe);

            // State 0 maps to selector 2 and every other value maps to selector 1. For example
            // state 0 sends recipe, 2, step, 2; state 1 or state 7 both send recipe, 1, step, 2.
            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(1);
            }

            cmd.WriteByte(step);
            cmd.WriteByte(2);
            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0) return retVal;

            // Only the first four reply bytes are used, decoded as a signed 32-bit integer.
            setpoint = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return retVal;
        }

        /// <summary>
        /// Get the Recipe Step Ramp Mode
        /// </summary>
        /// <param name="recipe">ID of the recipe</param>
        /// <param name="step">Step Number</param>
        /// <param name="rampMode">The ramp mode of the step</param>
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, ref int rampMode)
        {
            // Command 188 frame with field index 3, sent for selector 1.
            var cmd = new AEBusCmdData((byte)188);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(3);
            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0) return retVal;

            // The ramp mode arrives as a 32-bit integer and is passed to the caller undecoded.
            rampMode = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return retVal;
        }

        /// <summary>
        /// Get the Recipe Step Ramp Mode
        /// </summary>
        /// <param name="recipe">ID of the recipe</param>
        /// <param name="step">Step Number</param>
        /// <param name="state">State to query. 0 = state 0, otherwise state 1</param>
        /// <param name="rampMode">The ramp mode of the step</param>
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, int state, ref int rampMode)
        {
            // State-aware form of the ramp mode read; the state byte is mapped the same way as in
            // the setpoint overload.
            var cmd = new AEBusCmdData((byte)188);
            cmd.WriteByte(recipe);

            // State 0 sends selector 2 and any other state sends selector 1, so negative or large
            // values read the same as state 1.
            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(1);
            }

            cmd.WriteByte(step);
            cmd.WriteByte(3);
            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0) return retVal;

            // On a nonzero Execute result this line is skipped and rampMode is left as the caller
            // passed it.
            rampMode = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return retVal;
        }

        /// <summary>
        /// Get the Recipe Step Ramp Rate
        /// </summary>
        /// <param name="recipe">ID of the recipe</param>
        /// <param name="step">Step Number</param>
        /// <param name="rampRate">The ramp rate of the step</param>
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, ref int rampRate)
        {
            // Command 188 frame with field index 4, selector fixed at 1.
            var cmd = new AEBusCmdData((byte)188);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(4);
            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0) return retVal;

            // Decoded from the first four reply bytes as a signed 32-bit integer.
            rampRate = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return retVal;
        }

        /// <summary>
        /// Get the Recipe Step Ramp Rate
        /// </summary>
        /// <param name="recipe">ID of the recipe</param>
        /// <param name="step">Step Number</param>
        /// <param name="state">State to query. 0 = state 0, otherwise state 1</param>
        /// <param name="rampRate">The ramp rate of the step</param>
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, int state, ref int rampRate)
        {
            // State-aware ramp rate read; it shares the frame layout and state mapping of the
            // other state overloads.
            var cmd = new AEBusCmdData((byte)188);
            cmd.WriteByte(recipe);

            // For example state 0 sends recipe, 2, step, 4, while state 1 sends recipe, 1, step,
            // 4.
            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(1);
            }

            cmd.WriteByte(step);
            cmd.WriteByte(4);
            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0) return retVal;

            rampRate = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return retVal;
        }

        /// <summary>
        /// Get the recipe step frequency mode.
        /// </summary>
        /// <param name="recipe">ID of the recipe</param>
        /// <param name="step">Step Number</param>
        /// <param name="freqMode">Frequency mode of the step</param>
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, ref int freqMode)
        {
            // Command 188 frame with field index 5, selector fixed at 1.
            var cmd = new AEBusCmdData((byte)188);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(5);
            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0) return retVal;

            // The frequency mode is returned as the raw 32-bit device value.
            freqMode = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return retVal;
        }

        /// <summary>
        /// Get the recipe step frequency mode.
        /// </summary>
        /// <param name="recipe">ID of the recipe</param>
        /// <param name="step">Step Number</param>
        /// <param name="state">State to query. 0 = state 0, otherwise state 1</param>
        /// <param name="freqMode">Frequency mode of the step</param>
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, int state, ref int freqMode)
        {
            // State-aware frequency mode read using the same frame as the overload above, except
            // for the selector byte.
            var cmd = new AEBusCmdData((byte)188);
            cmd.WriteByte(recipe);

            // Selector 2 for state 0, selector 1 for anything else.
            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(1);
            }

            cmd.WriteByte(step);
            cmd.WriteByte(5);
            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0) return retVal;

            freqMode = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return retVal;
        }

        /// <summary>
        /// Get the recipe step frequency.
        /// </summary>
        /// <param name="recipe">ID of the recipe</param>
        /// <param name="step">Step Number</param>
        /// <param name="frequency">The frequency of the step</param>
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, ref int frequency)
        {
            // Command 188 frame with field index 6, selector fixed at 1.
            var cmd = new AEBusCmdData((byte)188);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(6);
            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0) return retVal;

            // Frequency comes back as a signed 32-bit integer in device units; no scaling is
            // applied.
            frequency = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return retVal;
        }

        /// <summary>
        /// Get the recipe step frequency.
        /// </summary>
        /// <param name="recipe">ID of the recipe</param>
        /// <param name="step">Step Number</param>
        /// <param name="state">State to query. 0 = state 0, otherwise state 1</param>
        /// <param name="frequency">The frequency of the step</param>
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, int state, ref int frequency)
        {
            // State-aware frequency read; only the selector byte differs from the single-state
            // overload.
            var cmd = new AEBusCmdData((byte)188);
            cmd.WriteByte(recipe);

            // State 0 sends selector 2 and any other value sends selector 1, so state 0 gives
            // recipe, 2, step, 6.
            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(1);
            }

            cmd.WriteByte(step);
            cmd.WriteByte(6);
            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0) return retVal;

            frequency = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return retVal;
        }

        /// <summary>
        /// Get the current recipe status.
        /// </summary>
        /// <param name="activeRecipe">Recipe ID of the current active recipe</param>
        /// <param name="recipeIteration">Iteration number of the current recipe step</param>
        /// <param name="recipeStep">Current Step being run</param>
        /// <param name="statusFlags">Status flags</param>
        public virtual int GetRecipeStatus(out byte activeRecipe,
                                           out UInt16 recipeIteration,
                                           out byte recipeStep,
                                           out byte statusFlags)
        {
            // The out parameters must be assigned before any return, so they are zeroed first; on
            // failure the caller receives zeros, not the device's values.
            activeRecipe = 0;
            recipeIteration = 0;
            recipeStep = 0;
            statusFlags = 0;

            // Command 189 with argument byte 1 returns a five-byte status record; GetActiveRecipe
            // sends the same request.
            var cmd = new AEBusCmdData((byte)189);
            cmd.WriteByte(1);
            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0) return retVal;

            // Reply layout: byte 0 recipe, bytes 1–2 iteration, byte 3 step, byte 4 flags.
            activeRecipe = cmd.ReceivedData[0];
            // The iteration is an unsigned 16-bit value taken from offsets 1 and 2 in host byte
            // order, so bytes 0x05 0x01 give 261 on a little-endian machine.
            recipeIteration = BitConverter.ToUInt16(cmd.ReceivedData, 1);
            recipeStep = cmd.ReceivedData[3];
            // The status flags byte is passed on unchanged; no bits are decoded here.
            statusFlags = cmd.ReceivedData[4];
            
            return retVal;
        }

        /// <summary>
        /// Get the ID of the current active recipe
        /// </summary>
        /// <param name="recipe">ID of the current active recipe</param>
        public virtual int GetActiveRecipe(ref byte recipe)
        {
            // Sends the same command 189 request as GetRecipeStatus but keeps only the first reply
            // byte.
            var cmd = new AEBusCmdData((byte)189);
            cmd.WriteByte(1);
            int retVal = Comm.Execute(cmd, true);
            // On failure recipe is left as the caller passed it, since it is a ref parameter
            // rather than out.
            if (retVal != 0) return retVal;

            // Byte 0 is the same field GetRecipeStatus returns as activeRecipe.
            recipe = cmd.ReceivedData[0];

            return retVal;
        }

        #endregion  // IRecipe Interface Implementation

        #region IEEPROM Interface Implementation

        /// <summary>
        /// Retrieves the EEPROM data stored on the generator.
        /// </summary>
        /// <param name="moduleID">EEPROM location</param>
        /// <param name="blockOffset">Block offset into the memory location</param>
        /// <param name="data">Array of bytes to contain the data. This function accommodates 248 bytes of data</param>
        /// <returns>0 if successful. Otherwise, the corresponding error code</returns>
        public virtual int GetEEPROM(byte moduleID, byte blockOffset, ref byte[] data)
        {
            // Command 190 takes the module, the block offset and a fixed third byte of 3.
            var cmd = new AEBusCmdData((byte)190);
            cmd.WriteByte(moduleID);             // EEPROM to access
            cmd.WriteByte(blockOffset);
            cmd.WriteByte(3);

            // If Execute fails the caller's array is left as it was, including a null one.
            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0) return retVal;

            // A new 248-byte array replaces the caller's reference, so any array passed in is not
            // filled in place and its length does not matter.
            data = new byte[248];
            // The reply must hold at least 248 bytes; Array.Copy throws an ArgumentException when
            // the source is shorter than the requested length.
            Array.Copy(cmd.ReceivedData, data, 248);

            return retVal;
        }

        #endregion  // IEEPROM Interface Implementation

        #region Fixes to Reporting

        // Reads the loop control mode with command 192; unlike the out-based getters below, mode
        // is left unchanged when the command fails.
        public virtual int GetLoopControlMode(ref UInt16 mode)
        {
            var cmd = new AEBusCmdData((byte)192);

            // The command number 192 is also sent as the single argument byte.
            cmd.WriteByte(192);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0) return retVal;

            // The mode is the first two reply bytes read as an unsigned 16-bit value.
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return retVal;
        }

        // Reads the pulse frequency with command 193 and no argument bytes.
        public virtual int GetPulseFrequency(out UInt32 freq)
        {
            freq = 0;

            // Sending command 193 with no argument is what separates this read from
            // GetPulseFrequencyTenths.
            var cmd = new AEBusCmdData((byte)193);
            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0) return retVal;

            // The first four reply bytes give an unsigned 32-bit frequency.
            freq = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return retVal;
        }

        // Uses the same command 193 as GetPulseFrequency but adds argument byte 1; the reply is
        // decoded identically as an unsigned 32-bit value.
        public virtual int GetPulseFrequencyTenths(out UInt32 frequency)
        {
            frequency = 0;

            var cmd = new AEBusCmdData((byte)193);

            // This argument byte is the only difference from GetPulseFrequency.
            cmd.WriteByte(1);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0) return retVal;

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return retVal;
        }

        // Reads the pulse duty cycle with command 196 and no arguments; the out value is zero if
        // the command fails.
        public virtual int GetPulseDutyCycle(out UInt16 dutyCycle)
        {
            dutyCycle = 0;

            var cmd = new AEBusCmdData((byte)196);
            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0) return retVal;

            // The duty cycle is the first two reply bytes as an unsigned 16-bit value.
            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return retVal;
        }

        // Same command 196 with argument byte 1 added, mirroring the frequency pair above.
        public virtual int GetPulseDutyCycleTenths(out UInt16 dutyCycle)
        {
            dutyCycle = 0;

            var cmd = new AEBusCmdData((byte)196);

            // The single argument byte 1 is all that separates this request from
            // GetPulseDutyCycle.
            cmd.WriteByte(1);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0) return retVal;

            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return retVal;
        }

        // Command 198 returns a revision string; the argument byte chooses which one, and this
        // method sends 1.
        public virtual int GetMotherboardFPGAFirmwareRevisionNumber(ref string revisionNum)
        {
            var cmd = new AEBusCmdData((byte)198);

            cmd.WriteByte(1);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0) return retVal;

            // The reply is decoded with the platform default encoding over exactly
            // ReceivedDataLength bytes, then leading and trailing white space is trimmed. An empty
            // reply gives an empty string.
            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return retVal;
        }

        // Command 198 with selector 4; decoding matches the other revision getters.
        public virtual int GetColdfireBootloaderRevisionNumber(ref string revisionNum)
        {
            var cmd = new AEBusCmdData((byte)198);

            cmd.WriteByte(4);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0) return retVal;

            // A second Trim has no further effect, because the first already removed all leading
            // and trailing white space.
            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim().Trim();

            return retVal;
        }

        // Command 198 with selector 5.
        public virtual int GetColdfireFPGARevisionNumber(ref string revisionNum)
        {
            var cmd = new AEBusCmdData((byte)198);

            cmd.WriteByte(5);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0) return retVal;

            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return retVal;
        }

        // Command 198 with selector 6.
        public virtual int GetCommCardAppRevisionNumber(ref string revisionNum)
        {
            var cmd = new AEBusCmdData((byte)198);

            cmd.WriteByte(6);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0) return retVal;

            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return retVal;
        }

        // Command 198 with selector 7.
        public virtual int GetCommCardBootloaderRevisionNumber(ref string revisionNum)
        {
            var cmd = new AEBusCmdData((byte)198);

            cmd.WriteByte(7);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0) return retVal;

            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return retVal;
        }

        // Command 198 with selector 8.
        public virtual int GetCommCardFPGARevisionNumber(ref string revisionNum)
        {
            var cmd = new AEBusCmdData((byte)198);

            cmd.WriteByte(8);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0) return retVal;

            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return retVal;
        }

        // Command 198 with selector 9.
        public virtual int GetDCControlMainFPGARevisionNumber(ref string revisionNum)
        {
            var cmd = new AEBusCmdData((byte)198);

            cmd.WriteByte(9);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0) return retVal;

            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return retVal;
        }

        // Command 198 with selector 10.
        public virtual int GetDCControlBoostFPGARevisionNumber(ref string revisionNum)
        {
            var cmd = new AEBusCmdData((byte)198);

            cmd.WriteByte(10);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0) return retVal;

            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return retVal;
        }

        // Command 198 with selector 11.
        public virtual int GetDCControlBuckFPGARevisionNumber(ref string revisionNum)
        {
            var cmd = new AEBusCmdData((byte)198);

            cmd.WriteByte(11);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0) return retVal;

            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return retVal;
        }

        // Command 198 with selector 15; the selectors are not contiguous, so each method's byte
        // must stay exactly as written.
        public virtual int GetConfigFile1RevisionNumber(ref string revisionNum)
        {
            var cmd = new AEBusCmdData((byte)198);

            cmd.WriteByte(15);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0) return retVal;

            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return retVal;
        }

        // Command 198 with selector 16.
        public virtual int GetConfigFile2RevisionNumber(ref string revisionNum)
        {
            var cmd = new AEBusCmdData((byte)198);

            cmd.WriteByte(16);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0) return retVal;

            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return retVal;
        }

        // Command 198 with selector 17.
        public virtual int GetComCardConfig1RevisionNum(ref string revisionNum)
        {
            var cmd = new AEBusCmdData((byte)198);

            cmd.WriteByte(17);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0) return retVal;

            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return retVal;
        }

        // Command 198 with selector 18; on failure revisionNum keeps the caller's value, as in
        // every revision getter here.
        public virtual int GetComCardConfig2RevisionNum(ref string revisionNum)
        {
            var cmd = new AEBusCmdData((byte)198);

            cmd.WriteByte(18);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0) return retVal;

            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return retVal;
        }

        // Arc values all use command 199 with one selector byte. Selectors 1, 2 and 12 return
        // 32-bit counters; 3 through 11, 13 and 14 return 16-bit values.
        public virtual int GetArcEventsPerRun(out UInt32 events)
        {
            events = 0;

            var cmd = new AEBusCmdData((byte)199);

            cmd.WriteByte(1);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0) return retVal;

            // The first four reply bytes are read as an unsigned 32-bit count.
            events = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return retVal;
        }

        // Command 199 with selector 2, decoded as a 32-bit count like selector 1.
        public virtual int GetArcEventsPerSecond(out UInt32 events)
        {
            events = 0;

            var cmd = new AEBusCmdData((byte)199);

            cmd.WriteByte(2);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0) return retVal;

            events = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return retVal;
        }

        // Command 199 with selector 3; only two reply bytes are read, as an unsigned 16-bit value.
        public virtual int GetArcSuppressionTime(out UInt16 time)
        {
            time = 0;

            var cmd = new AEBusCmdData((byte)199);

            cmd.WriteByte(3);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0) return retVal;

            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return retVal;
        }

        // Command 199 with selector 4, read as a 16-bit mode value and returned undecoded.
        public virtual int GetArcReflectedPowerDetectionMode(out UInt16 mode)
        {
            mode = 0;

            var cmd = new AEBusCmdData((byte)199);

            cmd.WriteByte(4);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0) return retVal;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return retVal;
        }

        // Command 199 with selector 5, read as a 16-bit mode value.
        public virtual int GetArcExternalInputMode(out UInt16 mode)
        {
            mode = 0;

            var cmd = new AEBusCmdData((byte)199);

            cmd.WriteByte(5);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0) return retVal;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return retVal;
        }

        // Command 199 with selector 6, read as a 16-bit state value.
        public virtual int GetArcRFPowerLatchState(out UInt16 state)
        {
            state = 0;

            var cmd = new AEBusCmdData((byte)199);

            cmd.WriteByte(6);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0) return retVal;

            state = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return retVal;
        }

        // Command 199 with selector 7, read as a 16-bit mode value.
        public virtual int GetArcOutputSignalControl(out UInt16 mode)
        {
            mode = 0;

            var cmd = new AEBusCmdData((byte)199);

            cmd.WriteByte(7);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0) return retVal;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return retVal;
        }

        // Command 199 with selector 8; the time is returned in raw device units.
        public virtual int GetArcInitialDelayTime(out UInt16 time)
        {
            time = 0;

            var cmd = new AEBusCmdData((byte)199);

            cmd.WriteByte(8);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0) return retVal;

            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return retVal;
        }

        // Command 199 with selector 9; the time is returned in raw device units.
        public virtual int GetArcSetpointDelayTime(out UInt16 time)
        {
            time = 0;

            var cmd = new AEBusCmdData((byte)199);

            cmd.WriteByte(9);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0) return retVal;

            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return retVal;
        }

        // Command 199 with selector 10, read as a 16-bit count.
        public virtual int GetArcNumberOfAttempts(out UInt16 attempts)
        {
            attempts = 0;

            var cmd = new AEBusCmdData((byte)199);

            cmd.WriteByte(10);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0) return retVal;

            attempts = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return retVal;
        }

        // Command 199 with selector 11, read as an unsigned 16-bit value.
        public virtual int GetArcReflectionCoefficientWindow(out UInt16 window)
        {
            window = 0;

            var cmd = new AEBusCmdData((byte)199);

            cmd.WriteByte(11);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0) return retVal;

            window = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return retVal;
        }

        // Command 199 with selector 12; like selectors 1 and 2 this reads four bytes, so changing
        // it to ToUInt16 would drop the upper half of the count.
        public virtual int GetCumulativeArcEvents(out UInt32 events)
        {
            events = 0;

            var cmd = new AEBusCmdData((byte)199);

            cmd.WriteByte(12);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0) return retVal;

            events = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return retVal;
        }

        // Command 199 with selector 13, read as a 16-bit mode value.
        public virtual int GetArcGammaDetectionMode(out UInt16 mode)
        {
            mode = 0;

            var cmd = new AEBusCmdData((byte)199);

            cmd.WriteByte(13);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0) return retVal;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return retVal;
        }

        // Command 199 with selector 14, the highest arc selector here; the threshold is returned
        // as an unsigned 16-bit device value.
        public virtual int GetArcReflectedPowerThreshold(out UInt16 threshold)
        {
            threshold = 0;

            var cmd = new AEBusCmdData((byte)199);

            cmd.WriteByte(14);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0) return retVal;

            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return retVal;
        }

        #endregion
    }
}
