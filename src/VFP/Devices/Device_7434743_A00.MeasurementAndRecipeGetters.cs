using AECommLibrary;
using System;
using System.Text;

namespace VFP.Devices
{
    // ***********************************************************************
    // Class Device_7434743_A00
    // ALTEVEL RF Generator
    // VFP
    //
    // VFP-specific RF Generator functions.
    // ***********************************************************************
    internal partial class Device_7434743_A00 : AEDevice,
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
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.Configuration.Recipe.IRecipe,
        VFP.Forms.Configuration.IEditRecipeDualPulsing,
        VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Configuration.PIN.IExtendedPINReadOnly,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustom,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Configuration.Pulsing.IPulsingMode,
        VFP.Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend,
        VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingOutput,
        VFP.Forms.Configuration.Pulsing.IPulsingRamp,
        VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay3,
        VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay1,
        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelaysFreqMode,
        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParametersPsyncBurstOutputDelays,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState,
        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
        VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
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
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IContinuousSweep,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSteadyStateThreshold,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        VFP.Forms.Configuration.Frequency.ITuningDelayEvent,
        VFP.Forms.Configuration.Pulsing.IPSyncInMultiplier,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
        VFP.Forms.Configuration.General.ISetpointChangeMaskTime,
        VFP.Forms.Configuration.General.IUnlockedFaultLatchState,
        VFP.Forms.Configuration.IMD.IIMDControl,
        VFP.Forms.Configuration.ConfigFile.IDeviceConfig,
        VFP.Forms.Configuration.SyncTech.ISyncTech,
        VFP.Forms.SmithChart.ISmithChart,
        VFP.Forms.Logging.ILogging,
        VFP.Forms.Monitor.IMonitor,
        VFP.Forms.Statistics.IStatisticsDisplay,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
        VFP.Forms.FastDAQ.IFastDAQDebug, 
        VFP.Forms.FastDAQ.IFastDAQ,
        VFP.Forms.Technical.PIN.IPINEdit,
        VFP.Forms.Technical.PIN.IExtendedPINEdit,
        VFP.Forms.Technical.ControlLoop.ILoopOperation,
        VFP.Forms.Technical.ControlLoop.IDACSlider,
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        VFP.Forms.Technical.SPIBusADCData.IMainBoostADC,
        VFP.Forms.Technical.SPIBusADCData.IBuckADC,
        VFP.Forms.Technical.SPIBusADCData.IRFControlADC,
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
        VFP.Forms.Technical.Thermistor.IBoostThermistor,
        VFP.Forms.Technical.Thermistor.IBuckThermistor,
        VFP.Forms.Technical.Thermistor.IRFControlThermistor,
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
        VFP.Forms.Technical.DCSection.IDCVoltageCurrent,
        VFP.Forms.Technical.DCSection.IBuckLEM,
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        VFP.Forms.Technical.DCFaultLog.IDCFaultLog,
        VFP.Forms.EEPROM.IEEPROMDigitalSignature,
        VFP.Forms.EEPROM.IEEPROM,
        VFP.Forms.TuningLog.ITuningLogDualPulsing,
        VFP.Forms.TuningLog.ITuningLog,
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
        VFP.Forms.AutoRun.IAutoRun

    {
        #region VFP Specific ALTEVEL Bus Command Interface

        // Read the Main Boost SPI ADC Data
        public virtual int GetSPIMainBoostADCData(ref byte[] data)
        {
            AEBusCmdData cmd = new AEBusCmdData(AECommLibraryVFP.AEBUSCMD_READ_DEBUG_STATUS);
            cmd.WriteByte(AECommLibraryVFP.DEBUG_STATUS_MAIN_BOOST_SPI);
            int result = Comm.Execute(cmd, true);
            if (result != AECommLibraryVFP.AEBUSRET_SUCCESS) return result;

            // Get returned parameters
            data = new byte[cmd.ReceivedDataLength];
            // The copy length comes from ReceivedDataLength, so the returned array is exactly as
            // long as the reply; an empty reply gives a zero-length array. On failure the caller's
            // array is left untouched.
            Array.Copy(cmd.ReceivedData, data, data.Length);

            return result;
        }

        // Read the Buck SPI ADC Data
        public virtual int GetSPIBuckADCData(ref byte[] data)
        {
            AEBusCmdData cmd = new AEBusCmdData(AECommLibraryVFP.AEBUSCMD_READ_DEBUG_STATUS);
            cmd.WriteByte(AECommLibraryVFP.DEBUG_STATUS_BUCK_SPI);
            int result = Comm.Execute(cmd, true);
            if (result != AECommLibraryVFP.AEBUSRET_SUCCESS) return result;

            // Get returned parameters
            data = new byte[cmd.ReceivedDataLength];
            Array.Copy(cmd.ReceivedData, data, data.Length);

            return result;
        }

        // Read the RF Control SPI ADC Data
        public virtual int GetSPIRFControlADCData(ref byte[] data)
        {
            AEBusCmdData cmd = new AEBusCmdData(AECommLibraryVFP.AEBUSCMD_READ_DEBUG_STATUS);
            cmd.WriteByte(AECommLibraryVFP.DEBUG_STATUS_RF_CNTRL_SPI);
            int result = Comm.Execute(cmd, true);
            if (result != AECommLibraryVFP.AEBUSRET_SUCCESS) return result;

            // Get returned parameters
            data = new byte[cmd.ReceivedDataLength];
            Array.Copy(cmd.ReceivedData, data, data.Length);

            return result;
        }

        // Read the Uncorrected Voltage Measurement Data
        public virtual int GetUncorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            AEBusCmdData cmd = new AEBusCmdData(AECommLibraryVFP.AEBUSCMD_VFP_MEASUREMENT_V_DATA);
            // Selector 0x00 asks for the uncorrected voltage set. 0x01 gives the corrected voltage
            // and 0x02 the corrected power, all through the same bus command.
            cmd.WriteByte(0x00);
            int result = Comm.Execute(cmd, true);
            if (result != AECommLibraryVFP.AEBUSRET_SUCCESS) return result;

            // Get returned parameters
            reflectedQ = BitConverter.ToInt32(cmd.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(cmd.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(cmd.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(cmd.ReceivedData, 12);

            return result;
        }

        // Read the Corrected Voltage Measurement Data
        public virtual int GetCorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            AEBusCmdData cmd = new AEBusCmdData(AECommLibraryVFP.AEBUSCMD_VFP_MEASUREMENT_V_DATA);
            // Selector 0x01 picks the corrected voltage data from the shared measurement command.
            cmd.WriteByte(0x01);
            int result = Comm.Execute(cmd, true);
            if (result != AECommLibraryVFP.AEBUSRET_SUCCESS) return result;

            // Get returned parameters
            reflectedQ = BitConverter.ToInt32(cmd.ReceivedData, 0);
            // Same 16-byte layout as the uncorrected read: reflected Q, reflected I, forward Q,
            // forward I, four bytes each.
            reflectedI = BitConverter.ToInt32(cmd.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(cmd.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(cmd.ReceivedData, 12);

            return result;
        }

        // Read the Corrected Power Measurement Data
        public virtual int GetCorrectedPowerMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            AEBusCmdData cmd = new AEBusCmdData(AECommLibraryVFP.AEBUSCMD_VFP_MEASUREMENT_V_DATA);
            // Selector 0x02 picks the corrected power data. The command constant is the same one
            // used for the voltage reads, so only this byte tells them apart.
            cmd.WriteByte(0x02);
            int result = Comm.Execute(cmd, true);
            if (result != AECommLibraryVFP.AEBUSRET_SUCCESS) return result;

            // Get returned parameters
            reflectedQ = BitConverter.ToInt32(cmd.ReceivedData, 0);
            // Same 16-byte layout as the voltage reads.
            reflectedI = BitConverter.ToInt32(cmd.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(cmd.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(cmd.ReceivedData, 12);

            return result;
        }

        // Read the User Card Output Latch Data
        public virtual int GetUserCardOutputLatchData(ref byte data)
        {
            AEBusCmdData cmd = new AEBusCmdData(AECommLibraryVFP.AEBUSCMD_VFP_READ_AXIO_LATCH_OUTPUTS);
            // Selector 0x00 reads the user card output latch, and 0x01 reads the LED panel latch
            // through the same command. Only the first reply byte is kept.
            cmd.WriteByte(0x00);
            int result = Comm.Execute(cmd, true);
            if (result != AECommLibraryVFP.AEBUSRET_SUCCESS) return result;

            // Get returned parameters
            data = cmd.ReceivedData[0];

            return result;
        }

        // Read the LED Panel Output Latch State
        public virtual int GetLEDPanelOutputLatchState(ref byte data)
        {
            AEBusCmdData cmd = new AEBusCmdData(AECommLibraryVFP.AEBUSCMD_VFP_READ_AXIO_LATCH_OUTPUTS);
            // Selector 0x01 picks the LED panel latch; 0x00 would return the user card latch
            // instead.
            cmd.WriteByte(0x01);
            int result = Comm.Execute(cmd, true);
            if (result != AECommLibraryVFP.AEBUSRET_SUCCESS) return result;

            // Get returned parameters
            data = cmd.ReceivedData[0];

            return result;
        }

        // Get the recipe number of steps.
        // recipe: recipe number to get info on
        // steps: returned number of recipe steps if successful
        public virtual int GetRecipeNumSteps(byte recipe, ref int steps)
        {
            int result;

            // Send command
            AEBusCmdData cmd = new AEBusCmdData(AECommLibraryVFP.AEBUSCMD_EDIT_DOWNLOAD_RECIPE);

            // The request is four bytes in fixed order: recipe number, access mode, step number,
            // parameter ID. Recipe-wide values use the read mode with step 0.
            cmd.WriteByte(recipe);
            cmd.WriteByte(AECommLibraryVFP.VFP_RECIPE_READ);
            // Step 0 is sent because the step count belongs to the whole recipe, not to one step.
            cmd.WriteByte(0x00);
            cmd.WriteByte(AECommLibraryVFP.VFP_RECIPE_PARAM_NO_STEPS_IN_RECIPE);

            result = Comm.Execute(cmd, true);
            if (result != AECommLibraryVFP.AEBUSRET_SUCCESS)
                return result;

            // Get returned parameters
            steps = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return result;
        }

        // Get the recipe number of iterations.
        // recipe: recipe number to get info on
        // iterations: returned recipe number of iterations.  0 = Infinite
        public virtual int GetRecipeNumIterations(byte recipe, ref int iterations)
        {
            int result;

            // Send command
            AEBusCmdData cmd = new AEBusCmdData(AECommLibraryVFP.AEBUSCMD_EDIT_DOWNLOAD_RECIPE);

            cmd.WriteByte(recipe);
            cmd.WriteByte(AECommLibraryVFP.VFP_RECIPE_READ);
            // Step 0 again, because the iteration count is a recipe-wide value.
            cmd.WriteByte(0x00);
            cmd.WriteByte(AECommLibraryVFP.VFP_RECIPE_PARAM_RECIPE_ITERATION);

            result = Comm.Execute(cmd, true);
            if (result != AECommLibraryVFP.AEBUSRET_SUCCESS)
                return result;

            // Get returned parameters
            iterations = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return result;
        }

        // Get the recipe step type.
        // recipe: recipe number to get info on
        // step: step number to get info on
        // stepType: returned step type if successful
        public virtual int GetRecipeStepType(byte recipe, byte step, ref int stepType)
        {
            int result;

            // Send command
            AEBusCmdData cmd = new AEBusCmdData(AECommLibraryVFP.AEBUSCMD_EDIT_DOWNLOAD_RECIPE);

            cmd.WriteByte(recipe);
            // Per-step values use the edit mode rather than the read mode used for the recipe-wide
            // count and iteration queries.
            cmd.WriteByte(AECommLibraryVFP.VFP_RECIPE_EDIT);
            cmd.WriteByte(step);
            cmd.WriteByte(AECommLibraryVFP.VFP_RECIPE_PARAM_STEP_TYPE);

            result = Comm.Execute(cmd, true);
            if (result != AECommLibraryVFP.AEBUSRET_SUCCESS)
                return result;

            // Get returned parameters
            stepType = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return result;
        }

        // Get the recipe step duration.
        // recipe: recipe number to get info on
        // step: step number to get info on
        // duration: returned step duration in tenths of msec if successful
        public virtual int GetRecipeStepDuration(byte recipe, byte step, ref int duration)
        {
            int result;

            // Send command
            AEBusCmdData cmd = new AEBusCmdData(AECommLibraryVFP.AEBUSCMD_EDIT_DOWNLOAD_RECIPE);

            cmd.WriteByte(recipe);
            cmd.WriteByte(AECommLibraryVFP.VFP_RECIPE_EDIT);
            cmd.WriteByte(step);
            cmd.WriteByte(AECommLibraryVFP.VFP_RECIPE_PARAM_STEP_DURATION);

            result = Comm.Execute(cmd, true);
            if (result != AECommLibraryVFP.AEBUSRET_SUCCESS)
                return result;

            // Get returned parameters
            duration = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return result;
        }

        // Get the recipe step setpoint.
        // recipe: recipe number to get info on
        // step: step number to get info on
        // setpoint: returned step setpoint if successful
        // This function is for Single Level
        //       Multi Level use: GetRecipeStepSetpoint(byte recipe, byte step, int state, ref int setpoint)
        //       Dual Level use: GetRecipeStepSetpoint(byte recipe, byte step, byte pulseState, ref int setpoint)
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, ref int setpoint)
        {
            int result;

            // Send command
            AEBusCmdData cmd = new AEBusCmdData(AECommLibraryVFP.AEBUSCMD_EDIT_DOWNLOAD_RECIPE);

            cmd.WriteByte(recipe);
            cmd.WriteByte(AECommLibraryVFP.VFP_RECIPE_EDIT);
            cmd.WriteByte(step);
            cmd.WriteByte(AECommLibraryVFP.VFP_RECIPE_PARAM_STEP_SETPOINT);

            result = Comm.Execute(cmd, true);
            if (result != AECommLibraryVFP.AEBUSRET_SUCCESS)
                return result;

            // Get returned parameters
            setpoint = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return result;
        }
        // Get the recipe step setpoint.
        // recipe: recipe number to get info on
        // step: step number to get info on
        // state: pulse state (0  = Low, 1 = High)
        // setpoint: returned step setpoint if successful
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, int state, ref int setpoint)
        {
            int result;

            // Send command
            AEBusCmdData cmd = new AEBusCmdData(AECommLibraryVFP.AEBUSCMD_EDIT_DOWNLOAD_RECIPE);

            cmd.WriteByte(recipe);
            // Any state other than LOW, including values outside 0 and 1, selects the HIGH
            // multi-level table.
            if (state == (int)VFP.PulseState.LOW)
                cmd.WriteByte(AECommLibraryVFP.VFP_RECIPE_EDIT_MULTI_LEVEL_LOW);
            else
                cmd.WriteByte(AECommLibraryVFP.VFP_RECIPE_EDIT_MULTI_LEVEL_HIGH);
            cmd.WriteByte(step);
            cmd.WriteByte(AECommLibraryVFP.VFP_RECIPE_PARAM_STEP_SETPOINT);

            result = Comm.Execute(cmd, true);
            if (result != AECommLibraryVFP.AEBUSRET_SUCCESS)
                return result;

            // Get returned parameters
            setpoint = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return result;
        }

        // Get the recipe step ramp mode.
        // recipe: recipe number to get info on
        // step: step number to get info on
        // rampMode: returned recipe step ramp mode if successful
        // This function is for Single Level
        //       Multi Level use: GetRecipeStepRampMode(byte recipe, byte step, int state, ref int rampMode)
        //       Dual Level use: GetRecipeStepRampMode(byte recipe, byte step, byte pulseState, ref int rampMode)
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, ref int rampMode)
        {
            int result;

            // Send command
            AEBusCmdData cmd = new AEBusCmdData(AECommLibraryVFP.AEBUSCMD_EDIT_DOWNLOAD_RECIPE);

            cmd.WriteByte(recipe);
            cmd.WriteByte(AECommLibraryVFP.VFP_RECIPE_EDIT);
            cmd.WriteByte(step);
            cmd.WriteByte(AECommLibraryVFP.VFP_RECIPE_PARAM_STEP_RAMP_MODE);

            result = Comm.Execute(cmd, true);
            if (result != AECommLibraryVFP.AEBUSRET_SUCCESS)
                return result;

            // Get returned parameters
            rampMode = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return result;
        }
        // Get the recipe step ramp mode for multi-level pulsing
        // recipe: recipe number to get info on
        // step: step number to get info on
        // state: pulse state  (0 = Low, 1 = High)
        // rampMode: returned recipe step ramp mode if successful
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, int state, ref int rampMode)
        {
            int result;

            // Send command
            AEBusCmdData cmd = new AEBusCmdData(AECommLibraryVFP.AEBUSCMD_EDIT_DOWNLOAD_RECIPE);

            cmd.WriteByte(recipe);
            // Any state other than LOW selects the HIGH table.
            if (state == (int)VFP.PulseState.LOW)
                cmd.WriteByte(AECommLibraryVFP.VFP_RECIPE_EDIT_MULTI_LEVEL_LOW);
            else
                cmd.WriteByte(AECommLibraryVFP.VFP_RECIPE_EDIT_MULTI_LEVEL_HIGH);
            cmd.WriteByte(step);
            cmd.WriteByte(AECommLibraryVFP.VFP_RECIPE_PARAM_STEP_RAMP_MODE);

            result = Comm.Execute(cmd, true);
            if (result != AECommLibraryVFP.AEBUSRET_SUCCESS)
                return result;

            // Get returned parameters
            rampMode = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return result;
        }

        // Get the recipe step ramp rate.
        // recipe: recipe number to get info on
        // step: step number to get info on
        // rampRate: returned recipe step ramp rate if successful
        // This function is for single level
        //       Multi Level use: GetRecipeStepRampRate(byte recipe, byte step, int state, ref int rampRate)
        //       Dual Level use: GetRecipeStepRampRate(byte recipe, byte step, byte pulseState, ref int rampRate)
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, ref int rampRate)
        {
            int result;

            // Send command
            AEBusCmdData cmd = new AEBusCmdData(AECommLibraryVFP.AEBUSCMD_EDIT_DOWNLOAD_RECIPE);

            cmd.WriteByte(recipe);
            cmd.WriteByte(AECommLibraryVFP.VFP_RECIPE_EDIT);
            cmd.WriteByte(step);
            cmd.WriteByte(AECommLibraryVFP.VFP_RECIPE_PARAM_STEP_RAMP_RATE);

            result = Comm.Execute(cmd, true);
            if (result != AECommLibraryVFP.AEBUSRET_SUCCESS)
                return result;

            // Get returned parameters
            rampRate = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return result;
        }

        // Get the recipe step ramp rate for Multi Level.
        // recipe: recipe number to get info on
        // step: step number to get info on
        // state: pulse state (0 = Low, 1 = High)
        // rampRate: returned recipe step ramp rate if successful
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, int state, ref int rampRate)
        {
            int result;

            // Send command
            AEBusCmdData cmd = new AEBusCmdData(AECommLibraryVFP.AEBUSCMD_EDIT_DOWNLOAD_RECIPE);

            cmd.WriteByte(recipe);
            // Any state other than LOW selects the HIGH table.
            if (state == (int)VFP.PulseState.LOW)
                cmd.WriteByte(AECommLibraryVFP.VFP_RECIPE_EDIT_MULTI_LEVEL_LOW);
            else
                cmd.WriteByte(AECommLibraryVFP.VFP_RECIPE_EDIT_MULTI_LEVEL_HIGH);
            cmd.WriteByte(step);
            cmd.WriteByte(AECommLibraryVFP.VFP_RECIPE_PARAM_STEP_RAMP_RATE);

            result = Comm.Execute(cmd, true);
            if (result != AECommLibraryVFP.AEBUSRET_SUCCESS)
                return result;

            // Get returned parameters
            rampRate = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return result;
        }

        // Get the recipe step frequency mode.
        // recipe: recipe number to get info on
        // step: step number to get info on
        // freqMode: returned recipe step frequency mode if successful
        // This function is for single level
        //       Multi Level use: GetRecipeStepFreqMode(byte recipe, byte step, int state, ref int freqMode)
        //       Dual Level use: GetRecipeStepFreqMode(byte recipe, byte step, byte pulseState, ref int freqMode)
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, ref int freqMode)
        {
            int result;

            // Send command
            AEBusCmdData cmd = new AEBusCmdData(AECommLibraryVFP.AEBUSCMD_EDIT_DOWNLOAD_RECIPE);

            cmd.WriteByte(recipe);
            cmd.WriteByte(AECommLibraryVFP.VFP_RECIPE_EDIT);
            cmd.WriteByte(step);
            cmd.WriteByte(AECommLibraryVFP.VFP_RECIPE_PARAM_STEP_FREQ_MODE);

            result = Comm.Execute(cmd, true);
            if (result != AECommLibraryVFP.AEBUSRET_SUCCESS)
                return result;

            // Get returned parameters
            freqMode = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return result;
        }
        // Get the recipe step frequency mode for multi-level
        // recipe: recipe number to get info on
        // step: step number to get info on
        // state: pulse state (0 = Low, 1 = High)
        // freqMode: returned recipe step frequency mode if successful
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, int state, ref int freqMode)
        {
            int result;

            // Send command
            AEBusCmdData cmd = new AEBusCmdData(AECommLibraryVFP.AEBUSCMD_EDIT_DOWNLOAD_RECIPE);

            cmd.WriteByte(recipe);
            // Any state other than LOW selects the HIGH table.
            if (state == (int)VFP.PulseState.LOW)
                cmd.WriteByte(AECommLibraryVFP.VFP_RECIPE_EDIT_MULTI_LEVEL_LOW);
            else
                cmd.WriteByte(AECommLibraryVFP.VFP_RECIPE_EDIT_MULTI_LEVEL_HIGH);
            cmd.WriteByte(step);
            cmd.WriteByte(AECommLibraryVFP.VFP_RECIPE_PARAM_STEP_FREQ_MODE);

            result = Comm.Execute(cmd, true);
            if (result != AECommLibraryVFP.AEBUSRET_SUCCESS)
                return result;

            // Get returned parameters
            freqMode = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return result;
        }
        // Get the recipe step frequency.
        // recipe: recipe number to get info on
        // step: step number to get info on
        // frequency: returned recipe step frequency if successful
        // This function is for Single Level
        //       Multi Level use: GetRecipeStepFrequency(byte recipe, byte step, int state, ref int frequency)
        //       Dual Level use: GetRecipeStepFrequency(byte recipe, byte step, byte pulseState, ref int frequency)
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, ref int frequency)
        {
            int result;

            // Send command
            AEBusCmdData cmd = new AEBusCmdData(AECommLibraryVFP.AEBUSCMD_EDIT_DOWNLOAD_RECIPE);

            cmd.WriteByte(recipe);
            cmd.WriteByte(AECommLibraryVFP.VFP_RECIPE_EDIT);
            cmd.WriteByte(step);
            cmd.WriteByte(AECommLibraryVFP.VFP_RECIPE_PARAM_STEP_FREQUENCY);

            result = Comm.Execute(cmd, true);
            if (result != AECommLibraryVFP.AEBUSRET_SUCCESS)
                return result;

            // Get returned parameters
            frequency = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return result;
        }
        // Get the recipe step frequency for multi-level
        // recipe: recipe number to get info on
        // step: step number to get info on
        // state: pulse state (0 = Low, 1 = High)
        // frequency: returned recipe step frequency if successful
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, int state, ref int frequency)
        {
            int result;

            // Send command
            AEBusCmdData cmd = new AEBusCmdData(AECommLibraryVFP.AEBUSCMD_EDIT_DOWNLOAD_RECIPE);

            cmd.WriteByte(recipe);
            // Any state other than LOW selects the HIGH table.
            if (state == (int)VFP.PulseState.LOW)
                cmd.WriteByte(AECommLibraryVFP.VFP_RECIPE_EDIT_MULTI_LEVEL_LOW);
            else
                cmd.WriteByte(AECommLibraryVFP.VFP_RECIPE_EDIT_MULTI_LEVEL_HIGH);
            cmd.WriteByte(step);
            cmd.WriteByte(AECommLibraryVFP.VFP_RECIPE_PARAM_STEP_FREQUENCY);

            result = Comm.Execute(cmd, true);
            if (result != AECommLibraryVFP.AEBUSRET_SUCCESS)
                return result;

            // Get returned parameters
            frequency = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return result;
        }

        // Get the currently active recipe
        // recipe: returned active recipe number if successful
        public virtual int GetActiveRecipe(ref byte recipe)
        {
            var result = 0;

            // Send command
            var cmd = new AEBusCmdData(AECommLibraryVFP.AEBUSCMD_RECIPE_CONTROL);
            // Uses the same status query as GetRecipeStatus and keeps only its first byte.
            cmd.WriteByte(AECommLibraryVFP.VFP_RECIPE_GET_STATUS);
            result = Comm.Execute(cmd, true);
            if (result != AECommLibraryVFP.AEBUSRET_SUCCESS)
                return result;

            // Get returned parameters
            recipe = cmd.ReceivedData[0];

            return result;
        }

        // Get recipe status
        // recipe: returned active recipe number if successful
        // recipeIteraion: returned active recipe iteration number
        // recipeStep: returned active recipe step number
        // statusFlags: returned recipe status flags
        //              bit0: DC Feed On (1) or Off (0)
        //              bit1: Recipe Complete(1) or Running(0)
        //              bit2: New Step (1) or Same step(0)
        //              bit3: Cv Mode On(1) or off(0)
        public virtual int GetRecipeStatus(out byte activeRecipe, out ushort recipeIteration, out byte recipeStep, out byte statusFlags)
        {
            // The out values are zeroed first so that callers see 0 for every field when the
            // command fails.
            activeRecipe = 0;
            recipeIteration = 0;
            recipeStep = 0;
            statusFlags = 0;

            // Send command
            var cmd = new AEBusCmdData(AECommLibraryVFP.AEBUSCMD_RECIPE_CONTROL);
            cmd.WriteByte(AECommLibraryVFP.VFP_RECIPE_GET_STATUS);
            var result = Comm.Execute(cmd, true);
            if (result != AECommLibraryVFP.AEBUSRET_SUCCESS)
                return result;

            // Get returned parameters
            activeRecipe = cmd.ReceivedData[0];
            // Reply layout: byte 0 is the recipe, bytes 1-2 are the iteration as a 16-bit value,
            // byte 3 is the step, and byte 4 holds the flags. The reply needs at least 5 bytes.
            recipeIteration = BitConverter.ToUInt16(cmd.ReceivedData, 1);
            recipeStep = cmd.ReceivedData[3];
            statusFlags = cmd.ReceivedData[4];

            return result;
        }

        // Get the bytes of the requested EEPRON module
        // module: EEPROM module
        //   AXIO Address      Module Number            Description
        //   ==============================================================
        //   0x03              EEPROM_DC_CARD           DC Control EEPROM
        //   0x06              EEPROM_MOTHER_BOARD      Motherboard EEPROM
        //   0x08              EEPROM_BACKPLANE         Backplane module with Analog/Digital I/O signals
        //
        // blockOffset: 8-byte block offset (0-31)
        // data[]: returned data of bytes in the block 
        public virtual int GetEEPROM(byte moduleID, byte blockOffset, ref byte[] data)
        {
            int result = 0;
            // Send command
            var cmd = new AEBusCmdData(AECommLibraryVFP.AEBUSCMD_VFP_EEPROM_READ);
            cmd.WriteByte(moduleID);
            cmd.WriteByte(blockOffset);
            // Sub-command 3 selects a data-block read.
            cmd.WriteByte(3);   //  read data block
            result = Comm.Execute(cmd, true);
            if (result != AECommLibraryVFP.AEBUSRET_SUCCESS)
                return result;

            // Get returned parameters
            data = new byte[248];
            Array.Copy(cmd.ReceivedData, data, 248);

            return result;
        }

        // Get the Loop Control Mode
        // mode control mode if successful
        public virtual int GetLoopControlMode(ref ushort mode)
        {
            int result;

            // Send command
            AEBusCmdData cmd = new AEBusCmdData(AECommLibraryVFP.AEBUSCMD_VFP_LOOP_CONTROL_MODE);

            cmd.WriteByte(AECommLibraryVFP.VFP_LOOP_CONTROL_GET_CONTROL_MODE);

            result = Comm.Execute(cmd, true);
            if (result != AECommLibraryVFP.AEBUSRET_SUCCESS)
                return result;

            // Get returned parameters
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        // Get the pulse frequency.
        // freq: returned pulse frequency in Hz up to 1000000 Hz if successful
        public virtual int GetPulseFrequency(out uint freq)
        {
            freq = 0;

            // Send command
            var cmd = new AEBusCmdData(AECommLibraryVFP.AEBUSCMD_VFP_PULSE_FREQUENCY_CONTROL);
            // No sub-command byte is written, which gives whole Hz. The tenths variant writes
            // VFP_GET_PULSE_FREQ_DUTYCYCLE_TENTH to the same command.
            int result = Comm.Execute(cmd, true);
            if (result != AECommLibraryVFP.AEBUSRET_SUCCESS)
                return result;

            // Get returned parameters
            freq = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return result;
        }

        // Get the pulse frequency in Tenths of Hz 
        // frequency: returned pulse frequency in Tenths of Hz up to 100000 Hz if successful
        public virtual int GetPulseFrequencyTenths(out uint frequency)
        {
            frequency = 0;

            // Send command
            var cmd = new AEBusCmdData(AECommLibraryVFP.AEBUSCMD_VFP_PULSE_FREQUENCY_CONTROL);
            // With this byte the reply is in tenths of Hz, so 12345 means 1234.5 Hz.
            cmd.WriteByte(AECommLibraryVFP.VFP_GET_PULSE_FREQ_DUTYCYCLE_TENTH);
            int result = Comm.Execute(cmd, true);
            if (result != AECommLibraryVFP.AEBUSRET_SUCCESS)
                return result;

            // Get returned parameters
            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return result;
        }

        // Get the pulse duty cycle percent
        // dutyCycle: returned duty cycle percent if successful
        public virtual int GetPulseDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;

            // Send command
            var cmd = new AEBusCmdData(AECommLibraryVFP.AEBUSCMD_VFP_PULSE_DUTY_CYCLE_CONTROL);
            // No sub-command byte is written, which gives whole percent. The tenths variant adds a
            // selector byte to the same command.
            int result = Comm.Execute(cmd, true);
            if (result != AECommLibraryVFP.AEBUSRET_SUCCESS)
                return result;

            // Get returned parameters
            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        // Get the pulse duty cycle percent in Tenths of Percent
        // dutyCycle: returned duty cycle percent in Tenths of Percent if successful
        public virtual int GetPulseDutyCycleTenths(out ushort dutyCycle)
        {
            dutyCycle = 0;

            // Send command
            var cmd = new AEBusCmdData(AECommLibraryVFP.AEBUSCMD_VFP_PULSE_DUTY_CYCLE_CONTROL);
            // With this byte the reply is in tenths of a percent, so 505 means 50.5%.
            cmd.WriteByte(AECommLibraryVFP.VFP_GET_PULSE_FREQ_DUTYCYCLE_TENTH);
            int result = Comm.Execute(cmd, true);
            if (result != AECommLibraryVFP.AEBUSRET_SUCCESS)
                return result;

            // Get returned parameters
            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        // Get Motherboard FPGA revision number
        // Example: 1.02.03.14
        // x.02.xx.xx - Generator (Stage 1, 2, 3, 4, 5, 6, 7, 8, 9, 10)
        // x.02.03.xx - Pulse processor
        // x.02.03.14 - Pulsing from background process (No Sync Output)
        // x.02.03.16 - Simultaneous pulse sync output
        public virtual int GetMotherboardFPGAFirmwareRevisionNumber(ref string revisionNum)
        {
            var result = 0;

            // Send command
            var cmd = new AEBusCmdData(AECommLibraryVFP.AEBUSCMD_VFP_READ_REGISTER);
            cmd.WriteByte(AECommLibraryVFP.UCVFP_FPGA_REVISION);
            result = Comm.Execute(cmd, true);
            if (result != AECommLibraryVFP.AEBUSRET_SUCCESS)
                return result;

            // Get returned parameters
            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return result;
        }

        // Get Coldfire Bootloader revision number
        public virtual int GetColdfireBootloaderRevisionNumber(ref string revisionNum)
        {
            var result = 0;

            // Send command
            var cmd = new AEBusCmdData(AECommLibraryVFP.AEBUSCMD_VFP_READ_REGISTER);
            cmd.WriteByte(AECommLibraryVFP.UCVFP_BOOTLOADER_REVISION); //BOOTLOADER REVISION
            result = Comm.Execute(cmd, true);
            if (result != AECommLibraryVFP.AEBUSRET_SUCCESS)
                return result;

            // Get returned parameters
            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim().Trim();

            return result;
        }

        // Get Coldfire FPGA revision number
        public virtual int GetColdfireFPGARevisionNumber(ref string revisionNum)
        {
            var result = 0;

            // Send command
            var cmd = new AEBusCmdData(AECommLibraryVFP.AEBUSCMD_VFP_READ_REGISTER);
            cmd.WriteByte(AECommLibraryVFP.UCVFP_COLDFIRE_TOP_LEVEL_FPGA_VERSION); // COLDFIRE FPGA REVISION
            result = Comm.Execute(cmd, true);
            if (result != AECommLibraryVFP.AEBUSRET_SUCCESS)
                return result;

            // Get returned parameters
            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return result;
        }

        // Get Communication Card application revision number
        public virtual int GetCommCardAppRevisionNumber(ref string revisionNum)
        {
            int result = 0;
            var cmd = new AEBusCmdData(AECommLibraryVFP.AEBUSCMD_VFP_READ_REGISTER);
            cmd.WriteByte(AECommLibraryVFP.UCVFP_COMMUNICATION_APP_FW_REVISION);
            result = Comm.Execute(cmd, true);
            if (result != AECommLibraryVFP.AEBUSRET_SUCCESS)
                return result;
            // Get returned parameters
            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return result;
        }

        // Get Communication Card bootloader revision number
        public virtual int GetCommCardBootloaderRevisionNumber(ref string revisionNum)
        {
            int result = 0;
            var cmd = new AEBusCmdData(AECommLibraryVFP.AEBUSCMD_VFP_READ_REGISTER);
            cmd.WriteByte(AECommLibraryVFP.UCVFP_COMMUNICATION_BOOT_FW_REVISION);
            result = Comm.Execute(cmd, true);
            if (result != AECommLibraryVFP.AEBUSRET_SUCCESS)
                return result;
            // Get returned parameters
            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return result;
        }

        // Get Communication Card FPGA revision number
        public virtual int GetCommCardFPGARevisionNumber(ref string revisionNum)
        {
            int result = 0;
            var cmd = new AEBusCmdData(AECommLibraryVFP.AEBUSCMD_VFP_READ_REGISTER);
            cmd.WriteByte(AECommLibraryVFP.UCVFP_COMMUNICATION_FPGA_REVISION);
            result = Comm.Execute(cmd, true);
            if (result != AECommLibraryVFP.AEBUSRET_SUCCESS)
                return result;
            // Get returned parameters
            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return result;
        }

        // Get DC Control Main FPGA revision number
        public virtual int GetDCControlMainFPGARevisionNumber(ref string revisionNum)
        {
            int result = 0;

            // Send command
            var cmd = new AEBusCmdData(AECommLibraryVFP.AEBUSCMD_VFP_READ_REGISTER);
            cmd.WriteByte(AECommLibraryVFP.UCVFP_DCCONTROL_MAIN_FPGA_REVISION);
            result = Comm.Execute(cmd, true);
            if (result != AECommLibraryVFP.AEBUSRET_SUCCESS)
                return result;
            // Get returned parameters
            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return result;

        }

        // Get DC Control Boost FPGA revision number
        public virtual int GetDCControlBoostFPGARevisionNumber(ref string revisionNum)
        {
            int result = 0;

            // Send command
            var cmd = new AEBusCmdData(AECommLibraryVFP.AEBUSCMD_VFP_READ_REGISTER);
            cmd.WriteByte(AECommLibraryVFP.UCVFP_DCCONTROL_BOOST_FPGA_REVISION);
            result = Comm.Execute(cmd, true);
            if (result != AECommLibraryVFP.AEBUSRET_SUCCESS)
                return result;
            // Get returned parameters
            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return result;
        }

        // Get DC Control Buck FPGA revision number
        public virtual int GetDCControlBuckFPGARevisionNumber(ref string revisionNum)
        {
            int result = 0;

            // Send command
            var cmd = new AEBusCmdData(AECommLibraryVFP.AEBUSCMD_VFP_READ_REGISTER);
            cmd.WriteByte(AECommLibraryVFP.UCVFP_DCCONTROL_BUCK_FPGA_REVISION);
            result = Comm.Execute(cmd, true);
            if (result != AECommLibraryVFP.AEBUSRET_SUCCESS)
                return result;
            // Get returned parameters
            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return result;

        }

        // Get RF Control FPGA revision number
        public virtual int GetRFControlFPGARevisionNumber(ref string revisionNum)
        {
            int result = 0;

            // Send command
            var cmd = new AEBusCmdData(AECommLibraryVFP.AEBUSCMD_VFP_READ_REGISTER);
            cmd.WriteByte(AECommLibraryVFP.UCVFP_RFCONTROL_FPGA_REVISION);
            result = Comm.Execute(cmd, true);
            if (result != AECommLibraryVFP.AEBUSRET_SUCCESS)
                return result;
            // Get returned parameters
            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return result;

        }

        // Get Front Panel Application Revision Number
        public virtual int GetFrontPanelApplicationRevisionNumber(ref string revisionNum)
        {
            int result = 0;
            var cmd = new AEBusCmdData(AECommLibraryVFP.AEBUSCMD_VFP_READ_REGISTER);
            cmd.WriteByte(AECommLibraryVFP.UCVFP_FRONT_PANEL_APP_FW_REVISION);
            result = Comm.Execute(cmd, true);
            if (result != AECommLibraryVFP.AEBUSRET_SUCCESS)
                return result;
            // Get returned parameters
            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return result;
        }

        // Get Front Panel Bootloader Revision Number
        public virtual int GetFrontPanelBootloaderRevisionNumber(ref string revisionNum)
        {
            int result = 0;
            var cmd = new AEBusCmdData(AECommLibraryVFP.AEBUSCMD_VFP_READ_REGISTER);
            cmd.WriteByte(AECommLibraryVFP.UCVFP_FRONT_PANEL_BOOT_FW_REVISION);
            result = Comm.Execute(cmd, true);
            if (result != AECommLibraryVFP.AEBUSRET_SUCCESS)
                return result;
            // Get returned parameters
            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return result;
        }

        // Get Config File Revision Number
        public virtual int GetConfigFile1RevisionNumber(ref string revisionNum)
        {
            int result = 0;
            var cmd = new AEBusCmdData(AECommLibraryVFP.AEBUSCMD_VFP_READ_REGISTER);
            cmd.WriteByte(AECommLibraryVFP.UCVFP_CONFIG_FILE_VERSION_1);
            result = Comm.Execute(cmd, true);
            if (result != AECommLibraryVFP.AEBUSRET_SUCCESS)
                return result;
            // Get returned parameters
            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return result;
        }
        #endregion
    }
}
