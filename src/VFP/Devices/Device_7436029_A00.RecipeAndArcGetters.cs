/*
 * Reads recipe step fields, recipe status, EEPROM blocks, loop and pulse settings, firmware
 * revision strings, arc settings and network settings from the device. Each method builds an
 * AEBusCmdData for one command code and appends selector bytes. It runs the request through
 * Comm.Execute and decodes cmd.ReceivedData into its ref or out parameters only when that call
 * returns 0. A nonzero result is passed back unchanged and decoding is skipped, so callers must
 * check the return value before using any output. The methods keep no state of their own beyond
 * the Comm connection, each makes a single round trip, and they can be called in any order.
 */
using AECommLibrary;
using System;
using System.Text;
using System.Windows.Forms;
using VFP.Forms;

namespace VFP.Devices
{
    partial class Device_7436029_A00 : AEDevice,
                               VFP.Forms.Main.Input.IPowerOnOff,
                               VFP.Forms.Main.Input.IPhaseAngleMode,
                               VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
                               VFP.Forms.Main.Readout.IPhaseReadoutSingleDualPulsingTuningPlane,
                               VFP.Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation164,
                               VFP.Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnly,
                               VFP.Forms.Main.Readout.IOutputVoltageCurrentDualPulsingTuningPlaneControl,
                               VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
                               VFP.Forms.Main.Input.IRegulationMode,
                               VFP.Forms.Main.Input.IControlMode,
                               VFP.Forms.Main.Input.ISetpointPowerAndCurrentDLP,
                               VFP.Forms.Main.Info.IUnitInfo,
                               VFP.Forms.Main.Info.IGeneratorReadings,
                               VFP.Forms.Main.Info.IFenneRo,
                               VFP.Forms.Main.Info.IProcessStatus,
                               VFP.Forms.Main.Info.IFaultsWarnings,
                               VFP.Forms.Configuration.SerialPort.ISerialPort,
                               VFP.Forms.Configuration.Network.INetwork,
                               VFP.Forms.Configuration.Watchdog.IWatchdog,
                               VFP.Forms.Configuration.Limits.IPowerLimitsScorpius,
                               VFP.Forms.Configuration.SetpointRamping.ISetpointRampingDLPCurrentRegModeControl,
                               VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
                               VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
                               VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
                               VFP.Forms.Configuration.RTC.IRealTimeClock,
                               VFP.Forms.Configuration.Recipe.IRecipe,
                               VFP.Forms.Configuration.IEditRecipeDualPulsing,
                               VFP.Forms.Configuration.IEditRecipe,
                               VFP.Forms.Configuration.PIN.IPINReadOnly,
                               VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
                               VFP.Forms.Configuration.ArcManagement.IArcStatus,
                               VFP.Forms.Configuration.IMD.IIMDControl,
                               VFP.Forms.Configuration.CurrentRegulationMode.ICurrentRegModeIgnition,
                               VFP.Forms.Configuration.SpecialAlgorithms.ILowRealImpedanceCurrent,
                               VFP.Forms.Configuration.SpecialAlgorithms.IRFOnDelay,
                               VFP.Forms.Configuration.SpecialAlgorithms.INoPlasmaMonitoringConfiguration,
                               VFP.Forms.Configuration.Pulsing.IPulsingMode,
                               VFP.Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend,
                               VFP.Forms.Configuration.Pulsing.IPulsingParameters,
                               VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
                               VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
                               VFP.Forms.Configuration.Pulsing.IPulsingOutput,
                               VFP.Forms.Configuration.Pulsing.IPulsingRamp,
                               VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay3,
                               VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay1,
                               VFP.Forms.Configuration.Pulsing.IPulseSyncSignals,
                               VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
                               VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
                               VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
                               VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
                               VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
                               VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
                               VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
                               VFP.Forms.Configuration.Pulsing.IPulseModulation,
                               VFP.Forms.Configuration.Frequency.IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing,
                               VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
                               VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
                               VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
                               VFP.Forms.Configuration.Frequency.IFrequencyBasic,
                               VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelDecoupledMinMaxPulsing,
                               VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
                               VFP.Forms.Configuration.Frequency.IIgnitionMode,
                               VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
                               VFP.Forms.Configuration.Frequency.IFrequencyStep,
                               VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
                               VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
                               VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
                               VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
                               VFP.Forms.Configuration.Frequency.ISweepParametersFreqStepDirectionMultiLevelPulsing,
                               VFP.Forms.Configuration.Frequency.IFrequencySkip,
                               VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
                               VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
                               VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle,
                               VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnition,
                               VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenths,
                               VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
                               VFP.Forms.Configuration.Frequency.IModelBasedPhaseAngleThreshold,
                               VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
                               VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
                               VFP.Forms.Configuration.UserCard.IUserCardLowScale,
                               VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
                               VFP.Forms.Configuration.General.ISetpointChangeMaskTime,
                               VFP.Forms.Configuration.General.IUnlockedFaultLatchState,
                               VFP.Forms.Configuration.ConfigFile.IDeviceConfig,
                               VFP.Forms.Configuration.SyncTech.ISyncTech,
                               VFP.Forms.Configuration.General.ISleepMode,
                               VFP.Forms.SmithChart.ISmithChart,
                               VFP.Forms.Logging.ILogging,
                               VFP.Forms.Monitor.IMonitor,
                               VFP.Forms.Statistics.IStatisticsDisplay,
                               VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
                               VFP.Forms.FastDAQ.IFastDAQDebugPhaseChannel,
                               VFP.Forms.FastDAQ.IFastDAQDebug,
                               VFP.Forms.FastDAQ.IFastDAQ,
                               VFP.Forms.FastDAQ.IFastDAQPhaseChannel,
                               VFP.Forms.Technical.PIN.ITemporaryPINEdit,
                               VFP.Forms.Technical.PIN.IPINEdit,
                               VFP.Forms.Technical.ControlLoop.ILoopOperation,
                               VFP.Forms.Technical.ControlLoop.IDACSlider,
                               VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
                               VFP.Forms.Technical.SPIBusADCData.IMainBoostADC,
                               VFP.Forms.Technical.SPIBusADCData.IBuckADC,
                               VFP.Forms.Technical.Measurement.IMeasurementData,
                               VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactorsDynamic,
                               VFP.Forms.Technical.Measurement.IPhaseAngleFET,
                               VFP.Forms.Technical.Measurement.IActualMeasurementDelay,
                               VFP.Forms.Technical.UserCard.IUserCardBase,
                               VFP.Forms.Technical.UserCard.IInputLatchData,
                               VFP.Forms.Technical.UserCard.IOutputLatchData,
                               VFP.Forms.Technical.Thermistor.IColdplateRFDCThermistor,
                               VFP.Forms.Technical.DMA.IRegisterEditor32BitDLP,
                               VFP.Forms.Technical.DMA.IZynqRegisterSection,
                               VFP.Forms.Technical.DMA.IDCSectionFPGA,
                               VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
                               VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
                               VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
                               VFP.Forms.Technical.Fan.IFanOperation4,
                               VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
                               VFP.Forms.Technical.LEDPanel.ILEDPanel,
                               VFP.Forms.Technical.DCSection.IACLine3Phase,
                               VFP.Forms.Technical.DCSection.IDCVoltageCurrent,
                               VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
                               VFP.Forms.Technical.DCFaultLog.IDCFaultLog,
                               VFP.Forms.EEPROM.IEEPROMDigitalSignature,
                               VFP.Forms.EEPROM.IEEPROM,
                               VFP.Forms.SweepLog.ISweepLog,
                               VFP.Forms.ResetStatistics.IResetStatistics,
                               VFP.Forms.DataLogging.IDataLogging,
                               VFP.Forms.DataLogging.IInternalLogging,
                               VFP.Forms.DataLogging.ILoggingEvent,
                               VFP.Forms.DataLogging.ICommunicationLogging,
                               VFP.Forms.ConfigFileEditor.IConfigFile,
                               VFP.Forms.EasyButton.IEasyButtonConfigFile,
                               VFP.Forms.EasyButton.IEasyButton,
                               VFP.Forms.AutoRun.IAutoRunDualPulsing,
                               VFP.Forms.AutoRun.IAutoRun,
                               VFP.Forms.Configuration.Test.IChamberTest,
                               VFP.Forms.Configuration.Test.IChamberTestEngineering
    {
        #region Recipe

        // Returns one 32-bit field of one recipe step. After the RECIPE command code the request
        // carries four bytes: recipe number, a fixed 1, step number, then a field index. This
        // method and the single-field recipe getters below differ only in that last byte, which is
        // 0 here and 1 through 6 in the others. On a nonzero result stepType is left as the caller
        // passed it.
        public virtual int GetRecipeStepType(byte recipe, byte step, ref int stepType)
        {
            AEBusCmdData cmd = new AEBusCmdData((int)Commands.RECIPE);
            // Recipe and step are sent as raw bytes with no range check here, so any limits are
            // enforced by the device and reported through the Execute result.
            cmd.WriteByte(recipe);
            // In the overloads without a state argument the second byte is always 1. The state
            // overloads send 1 for any nonzero state and 2 for state 0, so this form matches
            // calling a state overload with a nonzero state.
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            // Field index 0 selects the value this method returns as the step type.
            cmd.WriteByte(0);

            // Execute performs the round trip and fills cmd.ReceivedData. Its integer result is
            // the only error signal these getters use, with 0 meaning success.
            int error = Comm.Execute(cmd, true);

            // Returning before the decode means ReceivedData is never read on an error path.
            if (error != 0) return error;

            // The first four reply bytes are read with BitConverter in the host's byte order,
            // which is little-endian on x86 and x64. A reply shorter than four bytes makes
            // BitConverter throw instead of producing an error code.
            stepType = BitConverter.ToInt32(cmd.ReceivedData, 0);

            // error is necessarily 0 at this point, so success is reported as 0.
            return error;
        }
        
        // Same request as GetRecipeStepType except for field index 1. The reply's first four bytes
        // become duration.
        public virtual int GetRecipeStepDuration(byte recipe, byte step, ref int duration)
        {
            AEBusCmdData cmd = new AEBusCmdData((int)Commands.RECIPE);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(1);

            int error = Comm.Execute(cmd, true);

            if (error != 0) return error;

            duration = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return error;
        }

        // Reads field index 2 with the second byte fixed at 1. The overload below lets the caller
        // choose that byte through state.
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, ref int setpoint)
        {
            AEBusCmdData cmd = new AEBusCmdData((int)Commands.RECIPE);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(2);

            int error = Comm.Execute(cmd, true);

            if (error != 0) return error;

            setpoint = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return error;
        }

        // Works like the three-argument version, but the second request byte comes from state.
        // Example: state 0 sends recipe, 2, step, 2, while state 1, 5 or -1 sends recipe, 1, step,
        // 2. Every nonzero state maps to 1, so only the zero test matters.
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, int state, ref int setpoint)
        {
            AEBusCmdData cmd = new AEBusCmdData((int)Commands.RECIPE);
            cmd.WriteByte(recipe);
            // The comparison is against 0 only, and no other state value is rejected or mapped
            // differently.
            if (state == 0) cmd.WriteByte(2);
            else cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(2);

            int error = Comm.Execute(cmd, true);

            if (error != 0) return error;

            // Decoded exactly as in the other overload, so both forms produce the same int layout
            // whatever state was sent.
            setpoint = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return error;
        }

        // Field index 3, with the second byte fixed at 1.
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, ref int rampMode)
        {
            AEBusCmdData cmd = new AEBusCmdData((int)Commands.RECIPE);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(3);

            int error = Comm.Execute(cmd, true);

            if (error != 0) return error;

            rampMode = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return error;
        }

        // State-selected variant of field index 3: state 0 sends 2 as the second byte and any
        // other value sends 1.
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, int state, ref int rampMode)
        {
            AEBusCmdData cmd = new AEBusCmdData((int)Commands.RECIPE);
            cmd.WriteByte(recipe);
            if (state == 0) cmd.WriteByte(2);
            else cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(3);
            

            int error = Comm.Execute(cmd, true);

            if (error != 0) return error;

            rampMode = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return error;
        }

        // Field index 4, with the second byte fixed at 1.
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, ref int rampRate)
        {
            AEBusCmdData cmd = new AEBusCmdData((int)Commands.RECIPE);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(4);

            int error = Comm.Execute(cmd, true);

            if (error != 0) return error;

            rampRate = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return error;
        }

        // State-selected variant of field index 4, using the same mapping as the other state
        // overloads: 0 becomes 2, anything else becomes 1.
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, int state, ref int rampRate)
        {
            AEBusCmdData cmd = new AEBusCmdData((int)Commands.RECIPE);
            cmd.WriteByte(recipe);
            if (state == 0) cmd.WriteByte(2);
            else cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(4);

            int error = Comm.Execute(cmd, true);

            if (error != 0) return error;

            rampRate = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return error;
        }

        // Field index 5, with the second byte fixed at 1.
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, ref int freqMode)
        {
            AEBusCmdData cmd = new AEBusCmdData((int)Commands.RECIPE);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(5);

            int error = Comm.Execute(cmd, true);

            if (error != 0) return error;

            freqMode = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return error;
        }

        // State-selected variant of field index 5, decoded the same way as the fixed-byte form.
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, int state, ref int freqMode)
        {
            AEBusCmdData cmd = new AEBusCmdData((int)Commands.RECIPE);
            cmd.WriteByte(recipe);
            if (state == 0) cmd.WriteByte(2);
            else cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(5);

            int error = Comm.Execute(cmd, true);

            if (error != 0) return error;

            freqMode = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return error;
        }

        // Field index 6 is the highest index these getters send. The value is returned as the raw
        // int from the device, with no unit conversion here.
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, ref int frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData((int)Commands.RECIPE);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(6);

            int error = Comm.Execute(cmd, true);

            if (error != 0) return error;

            frequency = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return error;
        }

        // State-selected variant of field index 6.
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, int state, ref int frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData((int)Commands.RECIPE);
            cmd.WriteByte(recipe);
            if (state == 0) cmd.WriteByte(2);
            else cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(6);

            int error = Comm.Execute(cmd, true);

            if (error != 0) return error;

            frequency = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return error;
        }

        // Sends the STATUS command with selector 1 and keeps only the first reply byte.
        // GetRecipeStatus sends the identical request and decodes more of the reply, so both
        // report the recipe number from the same position.
        public virtual int GetActiveRecipe(ref byte recipe)
        {
            AEBusCmdData cmd = new AEBusCmdData((int)Commands.STATUS);
            cmd.WriteByte(1);

            int error = Comm.Execute(cmd, true);

            if (error != 0) return error;

            // Only ReceivedData[0] is read, and any further reply bytes are ignored here.
            recipe = cmd.ReceivedData[0];

            return error;
        }

        // Decodes the STATUS selector 1 reply into four values. As read here, byte 0 is the
        // recipe, bytes 1 and 2 form a 16-bit iteration count in host byte order, byte 3 is the
        // step and byte 4 holds the flags. The reply therefore needs at least five bytes, or the
        // indexing throws.
        public virtual int GetRecipeStatus(out byte activeRecipe, out ushort recipeIteration, out byte recipeStep, out byte statusFlags)
        {
            // out parameters must be assigned on every path. Zeroing them first means a failed
            // Execute returns all four as 0.
            activeRecipe = 0;
            recipeIteration = 0;
            recipeStep = 0;
            statusFlags = 0;

            AEBusCmdData cmd = new AEBusCmdData((int)Commands.STATUS);
            cmd.WriteByte(1);

            int error = Comm.Execute(cmd, true);

            if (error != 0) return error;

            activeRecipe = cmd.ReceivedData[0];
            // Example: reply bytes 03 0A 01 02 80 give activeRecipe 3, recipeIteration 0x010A =
            // 266 on a little-endian host, recipeStep 2 and statusFlags 0x80.
            recipeIteration = BitConverter.ToUInt16(cmd.ReceivedData, 1);
            recipeStep = cmd.ReceivedData[3];
            // statusFlags is passed back as the raw byte, and none of its bits are interpreted
            // here.
            statusFlags = cmd.ReceivedData[4];

            return error;
        }
        #endregion

        // Reads one EEPROM block. The request is module ID, block offset, then a constant 3. The
        // first 248 reply bytes are copied into a new array that replaces the caller's reference.
        public virtual int GetEEPROM(byte moduleID, byte blockOffset, ref byte[] data)
        {
            AEBusCmdData cmd = new AEBusCmdData((int)Commands.GET_EEPROM);
            cmd.WriteByte(moduleID);
            cmd.WriteByte(blockOffset);
            cmd.WriteByte(3);

            int error = Comm.Execute(cmd, true);

            if (error != 0) return error;

            // The 248-byte array is created only after success, so on error the caller's original
            // array reference is kept. Array.Copy throws if the reply holds fewer than 248 bytes,
            // and any extra bytes are dropped.
            data = new byte[248];
            Array.Copy(cmd.ReceivedData, data, 248);

            return error;
        }

        #region GetSetup
        // Reads a 16-bit unsigned loop-control value from the first two reply bytes.
        public virtual int GetLoopControlMode(ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((int)Commands.LOOP_CONTROL);
            // The selector byte written here is the LOOP_CONTROL code itself, so the request
            // repeats the command number as its payload.
            cmd.WriteByte((int)Commands.LOOP_CONTROL);

            int error = Comm.Execute(cmd, true);

            if (error != 0) return error;

            // mode is a ref parameter and this line is skipped on error, so the caller's value
            // survives a failed call.
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0); ;

            return error;
        }

        // Sends PULSE_FREQUENCY with no payload bytes and reads a 32-bit unsigned value from the
        // reply. freq is 0 after any error because it is zeroed first.
        public virtual int GetPulseFrequency(out uint freq)
        {
            freq = 0;

            AEBusCmdData cmd = new AEBusCmdData((int)Commands.PULSE_FREQUENCY);

            int error = Comm.Execute(cmd, true);

            if (error != 0) return error;

            freq = BitConverter.ToUInt32(cmd.ReceivedData, 0); ;

            return error;
        }

        // Works like GetPulseFrequency but reads only two bytes, as an unsigned 16-bit value. The
        // raw number is returned without scaling.
        public virtual int GetPulseDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;

            AEBusCmdData cmd = new AEBusCmdData((int)Commands.PULSE_DUTY_CYCLE);

            int error = Comm.Execute(cmd, true);

            if (error != 0) return error;

            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 0); ;

            return error;
        }

        #endregion GetSetup

        #region Get Version

        // Every version string comes from GET_VERSION with one selector byte: 1 here, and 4, 5, 6,
        // 9, 10, 11, 15, 17 and 18 in the methods below. The whole reply, as counted by
        // ReceivedDataLength, is decoded as text.
        public virtual int GetBackplaneFirmwareRevisionNumber(ref String revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((int)Commands.GET_VERSION);
            cmd.WriteByte(1);

            int error = Comm.Execute(cmd, true);

            if (error != 0) return error;

            // Encoding.Default is the system ANSI code page on .NET Framework and UTF-8 on .NET
            // Core and later, so non-ASCII bytes can decode differently between runtimes. Trim
            // removes leading and trailing whitespace only.
            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return error;
        }

        // Selector 4, with the reply decoded as text over its full received length.
        public virtual int GetBootloaderRevisionNumber(ref String revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((int)Commands.GET_VERSION);
            cmd.WriteByte(4);

            int error = Comm.Execute(cmd, true);

            if (error != 0) return error;

            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim().Trim();

            return error;
        }

        // Selector 5, decoded like the backplane revision.
        public virtual int GetZynqFPGARevisionNumber(ref String revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((int)Commands.GET_VERSION);
            cmd.WriteByte(5);

            int error = Comm.Execute(cmd, true);

            if (error != 0) return error;

            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return error;
        }

        // Selector 6, decoded like the backplane revision.
        public virtual int GetEtherCATAppRevisionNumber(ref String revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((int)Commands.GET_VERSION);
            cmd.WriteByte(6);

            int error = Comm.Execute(cmd, true);

            if (error != 0) return error;

            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return error;
        }

        // Selector 9, decoded like the backplane revision.
        public virtual int GetDCControlMainFPGARevisionNumber(ref String revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((int)Commands.GET_VERSION);
            cmd.WriteByte(9);

            int error = Comm.Execute(cmd, true);

            if (error != 0) return error;

            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return error;
        }

        // Selector 10, decoded like the backplane revision.
        public virtual int GetDCControlBoostFPGARevisionNumber(ref String revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((int)Commands.GET_VERSION);
            cmd.WriteByte(10);

            int error = Comm.Execute(cmd, true);

            if (error != 0) return error;

            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return error;
        }

        // Selector 11, decoded like the backplane revision.
        public virtual int GetDCControlBuckFPGARevisionNumber(ref String revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((int)Commands.GET_VERSION);
            cmd.WriteByte(11);

            int error = Comm.Execute(cmd, true);

            if (error != 0) return error;

            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return error;
        }

        // Selector 15, decoded like the backplane revision.
        public virtual int GetConfigFile1RevisionNumber(ref String revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((int)Commands.GET_VERSION);
            cmd.WriteByte(15);

            int error = Comm.Execute(cmd, true);

            if (error != 0) return error;

            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return error;
        }

        // Selector 17, decoded like the backplane revision.
        public virtual int GetComCardConfig1RevisionNum(ref String revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((int)Commands.GET_VERSION);
            cmd.WriteByte(17);

            int error = Comm.Execute(cmd, true);

            if (error != 0) return error;

            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return error;
        }

        // Selector 18. As in the other version getters, revisionNum is left unchanged if Execute
        // fails.
        public virtual int GetComCardConfig2RevisionNum(ref String revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((int)Commands.GET_VERSION);
            cmd.WriteByte(18);

            int error = Comm.Execute(cmd, true);

            if (error != 0) return error;

            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return error;
        }

        #endregion Get Version

        #region Arcing

        // Arc settings are read with GET_SETUP_UNLOCKED and a one-byte selector from 1 to 13.
        // Selectors 1, 2 and 12 return 32-bit unsigned counts, and the rest return 16-bit unsigned
        // values. This method uses selector 1 and zeroes events first, so a failure yields 0.
        public virtual int GetArcEventsPerRun(out uint events)
        {
            events = 0;

            AEBusCmdData cmd = new AEBusCmdData((int)Commands.GET_SETUP_UNLOCKED);
            cmd.WriteByte(1);

            int error = Comm.Execute(cmd, true);

            if (error != 0) return error;

            // Only the first four reply bytes are used, in host byte order.
            events = BitConverter.ToUInt32(cmd.ReceivedData, 0); ;

            return error;
        }

        // Selector 2, also decoded as a 32-bit unsigned count.
        public virtual int GetArcEventsPerSecond(out uint events)
        {
            events = 0;

            AEBusCmdData cmd = new AEBusCmdData((int)Commands.GET_SETUP_UNLOCKED);
            cmd.WriteByte(2);

            int error = Comm.Execute(cmd, true);

            if (error != 0) return error;

            events = BitConverter.ToUInt32(cmd.ReceivedData, 0); ;

            return error;
        }

        // Selector 3, read as 16 bits, so the reply needs at least two bytes. The value is raw,
        // with no unit conversion.
        public virtual int GetArcSuppressionTime(out ushort time)
        {
            time = 0;

            AEBusCmdData cmd = new AEBusCmdData((int)Commands.GET_SETUP_UNLOCKED);
            cmd.WriteByte(3);

            int error = Comm.Execute(cmd, true);

            if (error != 0) return error;

            time = BitConverter.ToUInt16(cmd.ReceivedData, 0); ;

            return error;
        }

        // Selector 4, read as an unsigned 16-bit mode value.
        public virtual int GetArcReflectedPowerDetectionMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData cmd = new AEBusCmdData((int)Commands.GET_SETUP_UNLOCKED);
            cmd.WriteByte(4);

            int error = Comm.Execute(cmd, true);

            if (error != 0) return error;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0); 

            return error;
        }

        // Selector 5, read as an unsigned 16-bit mode value.
        public virtual int GetArcExternalInputMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData cmd = new AEBusCmdData((int)Commands.GET_SETUP_UNLOCKED);
            cmd.WriteByte(5);

            int error = Comm.Execute(cmd, true);

            if (error != 0) return error;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }

        // Selector 6, read as 16 bits. The raw value is returned rather than reduced to a bool.
        public virtual int GetArcRFPowerLatchState(out ushort state)
        {
            state = 0;

            AEBusCmdData cmd = new AEBusCmdData((int)Commands.GET_SETUP_UNLOCKED);
            cmd.WriteByte(6);

            int error = Comm.Execute(cmd, true);

            if (error != 0) return error;

            state = BitConverter.ToUInt16(cmd.ReceivedData, 0); 

            return error;
        }

        // Selector 7, read as an unsigned 16-bit value.
        public virtual int GetArcOutputSignalControl(out ushort mode)
        {
            mode = 0;

            AEBusCmdData cmd = new AEBusCmdData((int)Commands.GET_SETUP_UNLOCKED);
            cmd.WriteByte(7);

            int error = Comm.Execute(cmd, true);

            if (error != 0) return error;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }

        // Selector 8, read as an unsigned 16-bit raw time value.
        public virtual int GetArcInitialDelayTime(out ushort time)
        {
            time = 0;

            AEBusCmdData cmd = new AEBusCmdData((int)Commands.GET_SETUP_UNLOCKED);
            cmd.WriteByte(8);

            int error = Comm.Execute(cmd, true);

            if (error != 0) return error;

            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }

        // Selector 9, read as an unsigned 16-bit raw time value.
        public virtual int GetArcSetpointDelayTime(out ushort time)
        {
            time = 0;

            AEBusCmdData cmd = new AEBusCmdData((int)Commands.GET_SETUP_UNLOCKED);
            cmd.WriteByte(9);

            int error = Comm.Execute(cmd, true);

            if (error != 0) return error;

            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }

        // Selector 10, read as an unsigned 16-bit count.
        public virtual int GetArcNumberOfAttempts(out ushort attempts)
        {
            attempts = 0;

            AEBusCmdData cmd = new AEBusCmdData((int)Commands.GET_SETUP_UNLOCKED);
            cmd.WriteByte(10);

            int error = Comm.Execute(cmd, true);

            if (error != 0) return error;

            attempts = BitConverter.ToUInt16(cmd.ReceivedData, 0); 

            return error;
        }

        // Selector 11, read as an unsigned 16-bit value.
        public virtual int GetArcReflectionCoefficientWindow(out ushort window)
        {
            window = 0;

            AEBusCmdData cmd = new AEBusCmdData((int)Commands.GET_SETUP_UNLOCKED);
            cmd.WriteByte(11);

            int error = Comm.Execute(cmd, true);

            if (error != 0) return error;

            window = BitConverter.ToUInt16(cmd.ReceivedData, 0); 

            return error;
        }

        // Selector 12 breaks the 16-bit run among selectors 3 to 13. Like selectors 1 and 2, it
        // returns a 32-bit count.
        public virtual int GetCumulativeArcEvents(out uint events)
        {
            events = 0;

            AEBusCmdData cmd = new AEBusCmdData((int)Commands.GET_SETUP_UNLOCKED);
            cmd.WriteByte(12);

            int error = Comm.Execute(cmd, true);

            if (error != 0) return error;

            events = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return error;
        }

        // Selector 13, the last arc field, read as 16 bits and set to 0 on failure.
        public virtual int GetArcGammaDetectionMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData cmd = new AEBusCmdData((int)Commands.GET_SETUP_UNLOCKED);
            cmd.WriteByte(13);

            int error = Comm.Execute(cmd, true);

            if (error != 0) return error;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }

        #endregion Arcing

        #region Network

        // Network settings use the NETWORK command, with selector 0 here. The 4-byte array is
        // created before Execute, so even on failure the caller gets a new zeroed array rather
        // than its old one.
        public virtual int GetIPAddress(ref byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData((int)Commands.NETWORK);
            cmd.WriteByte(0);

            address = new byte[4];
            int error = Comm.Execute(cmd, true);

            if (error != 0) return error;

            // Copies exactly four bytes, and Array.Copy throws if the reply is shorter.
            Array.Copy(cmd.ReceivedData, address, 4);

            return error;
        }

        // Selector 1, decoded like GetIPAddress, including the array replaced before the call.
        public virtual int GetDefaultGateway(ref byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData((int)Commands.NETWORK);
            cmd.WriteByte(1);

            address = new byte[4];
            int error = Comm.Execute(cmd, true);

            if (error != 0) return error;

            Array.Copy(cmd.ReceivedData, address, 4);

            return error;
        }

        // Selector 2, with the same four-byte handling as GetIPAddress.
        public virtual int GetSubnetMask(ref byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData((int)Commands.NETWORK);
            cmd.WriteByte(2);

            address = new byte[4];
            int error = Comm.Execute(cmd, true);

            if (error != 0) return error;

            Array.Copy(cmd.ReceivedData, address, 4);

            return error;
        }

        // Selector 3 returns six bytes instead of four. The array is again replaced before
        // Execute, so an error leaves six zero bytes.
        public virtual int GetMACID(ref byte[] macID)
        {
            AEBusCmdData cmd = new AEBusCmdData((int)Commands.NETWORK);
            cmd.WriteByte(3);

            macID = new byte[6];
            int error = Comm.Execute(cmd, true);

            if (error != 0) return error;

            Array.Copy(cmd.ReceivedData, macID, 6);

            return error;
        }

        // Selector 4 returns one status byte that is split into fields. Bits 0 to 3 are separate
        // booleans, bits 4 and 5 encode speed, bit 6 is duplex and bit 7 is not read.
        public virtual int GetPHYStatus(ref bool readFail, ref bool autoNegotiateFail, ref bool linkDown, ref bool remoteFault, ref ushort linkSpeed, ref bool fullDuplex)
        {
            AEBusCmdData cmd = new AEBusCmdData((int)Commands.NETWORK);
            cmd.WriteByte(4);

            int error = Comm.Execute(cmd, true);

            if (error != 0) return error;

            byte status = cmd.ReceivedData[0];

            // Each test masks one bit and compares the result with the mask, so it is true only
            // when that bit is set.
            readFail = (status & 0x01) == 0x01;
            autoNegotiateFail = (status & 0x02) == 0x02;
            linkDown = (status & 0x04) == 0x04;
            remoteFault = (status & 0x08) == 0x08;

            // Masking with 0x30 keeps bits 4 and 5, giving 0x00, 0x10, 0x20 or 0x30. Example:
            // status 0x55 gives readFail true, autoNegotiateFail false, linkDown true and
            // remoteFault false. Its speed is 0x10, so linkSpeed is 100, and bit 6 makes
            // fullDuplex true.
            byte speed = (byte)(status & 0x30);

            // Only 0x10 and 0x00 are mapped. For 0x20 or 0x30, linkSpeed keeps whatever the caller
            // passed in.
            if (speed == 0x10)
            {
                linkSpeed = 100;
            }
            else if (speed ==  0x00)
            {
                linkSpeed = 10;
            }

            // Duplex is read from bit 6, independent of the speed bits.
            fullDuplex = (status & 0x40) == 0x40;

            return error;
        }

        // Unlike the other network getters, this one takes its selector from
        // NetworkTypes.DHCP_ENABLED rather than from a literal.
        public virtual int GetDHCPEnabled(ref bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData((int)Commands.NETWORK);
            cmd.WriteByte((int)NetworkTypes.DHCP_ENABLED);
            // Set before Execute so that a failed call reports false.
            enabled = false;

            int error = Comm.Execute(cmd, true);
            if (error != 0) return error;

            // BitConverter.ToBoolean returns true for any nonzero first byte, so values other than
            // 0 and 1 also count as enabled.
            enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);
            return error;
        }

        #endregion Network
    }
}
