/*
 * Reads values from the device, one request per call. Each method builds an AEBusCmdData with a
 * command code and optional selector bytes, then sends it through Comm.Execute. A nonzero status
 * is returned unchanged. Otherwise the reply in ReceivedData is decoded at fixed offsets into the
 * ref or out parameters. The methods share no state except Comm and need no call order. Groups of
 * methods share a command code and differ only in the selector bytes. This covers the ADC dumps,
 * the I/Q measurement sets, the latch bytes, the four-byte recipe field addresses, the recipe
 * status, EEPROM blocks, pulse settings and revision strings.
 */
using System;
using System.Text;
using AECommLibrary;

namespace VFP.Devices
{
    internal partial class Device_7434766_A00 : AEDevice,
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
        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulseModulation,
        VFP.Forms.Configuration.Pulsing.IPulseBoost,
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
        VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor,
        VFP.Forms.Technical.Thermistor.IRFControlThermistor,
        VFP.Forms.Technical.Thermistor.IAmbientControlThermistor,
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
        // Returns the raw reply of command 0xB5 with selector 2 as a new array sized to
        // ReceivedDataLength. The array length therefore follows whatever the device sent and may
        // differ between calls. If Comm.Execute reports a nonzero status, the caller's array is
        // left as it was passed in, so callers must check the return value before using data. The
        // next three methods are identical apart from the selector byte (3, 4 and 5).
        public virtual int GetSPIUserCardADCData(ref byte[] data)
        {
            AEBusCmdData myCommand = new AEBusCmdData(0xB5);
            // The selector is the only payload byte. The same 0xB5 code with another selector
            // returns a different block.
            myCommand.WriteByte(2);

            // Execute sends the request and fills ReceivedData. Any nonzero value is treated as
            // failure and handed straight back without reading the reply.
            int result = Comm.Execute(myCommand, true);
            if (result != 0)
            {
                return result;
            }

            // A fresh array is allocated, so the caller may pass null or an array of any size.
            // Only the first ReceivedDataLength bytes of ReceivedData are copied.
            data = new byte[myCommand.ReceivedDataLength];
            Array.Copy(myCommand.ReceivedData, data, data.Length);

            // Always 0 here, because every nonzero status returned earlier.
            return result;
        }

        // Same as the selector-2 read above, but sends selector 3. The result length again comes
        // from ReceivedDataLength.
        public virtual int GetSPIDCSectionADC2Data(ref byte[] data)
        {
            AEBusCmdData myCommand = new AEBusCmdData(0xB5);
            myCommand.WriteByte(3);

            int result = Comm.Execute(myCommand, true);
            if (result != 0)
            {
                return result;
            }

            data = new byte[myCommand.ReceivedDataLength];
            Array.Copy(myCommand.ReceivedData, data, data.Length);

            return result;
        }

        // Same 0xB5 read with selector 4. The output array is replaced only on success.
        public virtual int GetSPIDCSectionADC1Data(ref byte[] data)
        {
            AEBusCmdData myCommand = new AEBusCmdData(0xB5);
            myCommand.WriteByte(4);

            int result = Comm.Execute(myCommand, true);
            if (result != 0)
            {
                return result;
            }

            data = new byte[myCommand.ReceivedDataLength];
            Array.Copy(myCommand.ReceivedData, data, data.Length);

            return result;
        }

        // Last of the four 0xB5 readers, with selector 5. The decoding is identical to the others.
        public virtual int GetSPIRFCBoardADCData(ref byte[] data)
        {
            AEBusCmdData myCommand = new AEBusCmdData(0xB5);
            myCommand.WriteByte(5);

            int result = Comm.Execute(myCommand, true);
            if (result != 0)
            {
                return result;
            }

            data = new byte[myCommand.ReceivedDataLength];
            Array.Copy(myCommand.ReceivedData, data, data.Length);

            return result;
        }

        // Sends 0xB6 with selector 0 and reads four signed 32-bit values. They are consecutive at
        // byte offsets 0, 4, 8 and 12 and are assigned in the order reflectedQ, reflectedI,
        // forwardQ, forwardI. The next two methods use selectors 1 and 2 and decode the same
        // layout. On failure none of the four ref values changes.
        public virtual int GetUncorrectedVoltageMeasurementData(ref Int32 reflectedQ, ref Int32 reflectedI, ref Int32 forwardQ, ref Int32 forwardI)
        {
            AEBusCmdData myCommand = new AEBusCmdData(0xB6);
            myCommand.WriteByte(0);

            int result = Comm.Execute(myCommand, true);
            if (result != 0)
            {
                return result;
            }

            // BitConverter reads in the host's byte order. The read at offset 12 needs a reply of
            // at least 16 bytes, otherwise BitConverter throws an exception instead of the method
            // returning a status code.
            reflectedQ = BitConverter.ToInt32(myCommand.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(myCommand.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(myCommand.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(myCommand.ReceivedData, 12);

            return result;
        }

        // Same 16-byte, four-Int32 decode as the selector-0 read, but sends selector 1.
        public virtual int GetCorrectedVoltageMeasurementData(ref Int32 reflectedQ, ref Int32 reflectedI, ref Int32 forwardQ, ref Int32 forwardI)
        {
            AEBusCmdData myCommand = new AEBusCmdData(0xB6);
            myCommand.WriteByte(1);

            int result = Comm.Execute(myCommand, true);
            if (result != 0)
            {
                return result;
            }

            reflectedQ = BitConverter.ToInt32(myCommand.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(myCommand.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(myCommand.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(myCommand.ReceivedData, 12);

            return result;
        }

        // Selector 2 of command 0xB6. The reply is split into the same four Int32 fields and the
        // same parameter order as the two methods above.
        public virtual int GetCorrectedPowerMeasurementData(ref Int32 reflectedQ, ref Int32 reflectedI, ref Int32 forwardQ, ref Int32 forwardI)
        {
            AEBusCmdData myCommand = new AEBusCmdData(0xB6);
            myCommand.WriteByte(2);

            int result = Comm.Execute(myCommand, true);
            if (result != 0)
            {
                return result;
            }

            reflectedQ = BitConverter.ToInt32(myCommand.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(myCommand.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(myCommand.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(myCommand.ReceivedData, 12);

            return result;
        }

        // Sends 0xB7 with selector 0 and keeps only ReceivedData[0]. Any further reply bytes are
        // ignored. The next method sends selector 1 and decodes the same way.
        public virtual int GetUserCardOutputLatchData(ref byte data)
        {
            AEBusCmdData myCommand = new AEBusCmdData(0xB7);
            myCommand.WriteByte(0);

            int result = Comm.Execute(myCommand, true);
            if (result != 0)
            {
                return result;
            }

            // Needs at least one reply byte. On failure the caller's byte keeps its earlier value,
            // because this line is never reached.
            data = myCommand.ReceivedData[0];

            return result;
        }
           
        // Single-byte read of 0xB7 with selector 1. Apart from the selector it matches the user
        // card latch read.
        public virtual int GetLEDPanelOutputLatchState(ref byte data)
        {
            AEBusCmdData myCommand = new AEBusCmdData(0xB7);
            myCommand.WriteByte(1);

            int result = Comm.Execute(myCommand, true);
            if (result != 0)
            {
                return result;
            }

            data = myCommand.ReceivedData[0];

            return result;
        }
           
        // Every recipe value comes from command 0xBC with a four-byte address: recipe number, a
        // level byte, a step index and a field index. Recipe-wide values use level 0 with the step
        // byte held at 0. Field 0 returns the step count as an Int32 from the first four reply
        // bytes. Example: recipe 3 sends 3, 0, 0, 0.
        public virtual int GetRecipeNumSteps(byte recipe, ref Int32 steps)
        {
            AEBusCmdData myCommand = new AEBusCmdData(0xBC);
            myCommand.WriteByte(recipe);
            // Level 0 addresses the recipe as a whole. The step byte stays 0 because no step is
            // involved.
            myCommand.WriteByte(0);
            myCommand.WriteByte(0);
            myCommand.WriteByte(0);

            int result = Comm.Execute(myCommand, true);
            if (result != 0)
            {
                return result;
            }

            // Reads four bytes in host byte order. A shorter reply makes BitConverter throw.
            steps = BitConverter.ToInt32(myCommand.ReceivedData, 0);

            return result;
        }


        // Recipe-wide field 1, with the same frame as the step count. Example: recipe 3 sends 3,
        // 0, 0, 1, and the Int32 at offset 0 becomes iterations.
        public virtual int GetRecipeNumIterations(byte recipe, ref Int32 iterations)
        {
            AEBusCmdData myCommand = new AEBusCmdData(0xBC);
            myCommand.WriteByte(recipe);
            myCommand.WriteByte(0);
            myCommand.WriteByte(0);
            myCommand.WriteByte(1);

            int result = Comm.Execute(myCommand, true);
            if (result != 0)
            {
                return result;
            }

            iterations = BitConverter.ToInt32(myCommand.ReceivedData, 0);

            return result;
        }


        // Recipe-wide field 2. Example: recipe 0 sends 0, 0, 0, 2. The reply decodes the same way
        // as the other recipe-wide reads.
        public virtual int GetRecipeFinalOutputState(byte recipe, ref Int32 outputState)
        {
            AEBusCmdData myCommand = new AEBusCmdData(0xBC);
            myCommand.WriteByte(recipe);
            myCommand.WriteByte(0);
            myCommand.WriteByte(0);
            myCommand.WriteByte(2);

            int result = Comm.Execute(myCommand, true);
            if (result != 0)
            {
                return result;
            }

            outputState = BitConverter.ToInt32(myCommand.ReceivedData, 0);

            return result;
        }


        // Per-step values use level 1 with the step index in the third byte. This method reads
        // field 0. The following methods read fields 1 to 6 with the same Int32 decode, so a new
        // step field needs only a new field index in the same frame. Example: recipe 2, step 5
        // sends 2, 1, 5, 0.
        public virtual int GetRecipeStepType(byte recipe, byte step, ref Int32 stepType)
        {
            AEBusCmdData myCommand = new AEBusCmdData(0xBC);
            myCommand.WriteByte(recipe);
            myCommand.WriteByte(1);
            myCommand.WriteByte(step);
            myCommand.WriteByte(0);
 
            int result = Comm.Execute(myCommand, true);
            if (result != 0)
            {
                return result;
            }

            stepType = BitConverter.ToInt32(myCommand.ReceivedData, 0);

            return result;
        }


        // Step field 1 at level 1. Example: recipe 2, step 5 sends 2, 1, 5, 1.
        public virtual int GetRecipeStepDuration(byte recipe, byte step, ref Int32 duration)
        {
            AEBusCmdData myCommand = new AEBusCmdData(0xBC);
            myCommand.WriteByte(recipe);
            myCommand.WriteByte(1);
            myCommand.WriteByte(step);
            myCommand.WriteByte(1);
 
            int result = Comm.Execute(myCommand, true);
            if (result != 0)
            {
                return result;
            }

            duration = BitConverter.ToInt32(myCommand.ReceivedData, 0);

            return result;
        }


        // Step field 2 at level 1. This request is byte-for-byte what the overload below sends for
        // any nonzero state.
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, ref Int32 setpoint)
        {
            AEBusCmdData myCommand = new AEBusCmdData(0xBC);
            myCommand.WriteByte(recipe);
            myCommand.WriteByte(1);
            myCommand.WriteByte(step);
            myCommand.WriteByte(2);
 
            int result = Comm.Execute(myCommand, true);
            if (result != 0)
            {
                return result;
            }

            setpoint = BitConverter.ToInt32(myCommand.ReceivedData, 0);

            return result;
        }

        // The state argument picks the level byte. State 0 sends level 2, and any other value
        // sends level 1, which matches the three-argument overload. Example: recipe 1, step 4,
        // state 0 sends 1, 2, 4, 2, while state 1 (or 5, or -1) sends 1, 1, 4, 2.
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, int state, ref Int32 setpoint)
        {
            AEBusCmdData myCommand = new AEBusCmdData(0xBC);
            myCommand.WriteByte(recipe);
            // Only zero is tested, so negative and large values all take the else branch.
            if (state == 0)
            {
                myCommand.WriteByte(2);
            }
            else
            {
                myCommand.WriteByte(1);
            }
            myCommand.WriteByte(step);
            myCommand.WriteByte(2);
 
            int result = Comm.Execute(myCommand, true);
            if (result != 0)
            {
                return result;
            }

            setpoint = BitConverter.ToInt32(myCommand.ReceivedData, 0);

            return result;
        }

        // Step field 3 at level 1. Example: recipe 2, step 0 sends 2, 1, 0, 3.
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, ref Int32 rampMode)
        {
            AEBusCmdData myCommand = new AEBusCmdData(0xBC);
            myCommand.WriteByte(recipe);
            myCommand.WriteByte(1);
            myCommand.WriteByte(step);
            myCommand.WriteByte(3);
 
            int result = Comm.Execute(myCommand, true);
            if (result != 0)
            {
                return result;
            }

            rampMode = BitConverter.ToInt32(myCommand.ReceivedData, 0);

            return result;
        }

        // Field 3 with the same state rule as the setpoint overload: state 0 selects level 2, and
        // every other value selects level 1.
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, int state, ref Int32 rampMode)
        {
            AEBusCmdData myCommand = new AEBusCmdData(0xBC);
            myCommand.WriteByte(recipe);
            if (state == 0)
            {
                myCommand.WriteByte(2);
            }
            else
            {
                myCommand.WriteByte(1);
            }
            myCommand.WriteByte(step);
            myCommand.WriteByte(3);
 
            int result = Comm.Execute(myCommand, true);
            if (result != 0)
            {
                return result;
            }

            rampMode = BitConverter.ToInt32(myCommand.ReceivedData, 0);

            return result;
        }

        // Step field 4 at level 1. The Int32 at reply offset 0 goes to rampRate.
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, ref Int32 rampRate)
        {
            AEBusCmdData myCommand = new AEBusCmdData(0xBC);
            myCommand.WriteByte(recipe);
            myCommand.WriteByte(1);
            myCommand.WriteByte(step);
            myCommand.WriteByte(4);
 
            int result = Comm.Execute(myCommand, true);
            if (result != 0)
            {
                return result;
            }

            rampRate = BitConverter.ToInt32(myCommand.ReceivedData, 0);

            return result;
        }

        // Field 4 with the state-to-level rule: 0 gives level 2, and anything else gives level 1.
        // Example: recipe 1, step 2, state 0 sends 1, 2, 2, 4.
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, int state, ref Int32 rampRate)
        {
            AEBusCmdData myCommand = new AEBusCmdData(0xBC);
            myCommand.WriteByte(recipe);
            if (state == 0)
            {
                myCommand.WriteByte(2);
            }
            else
            {
                myCommand.WriteByte(1);
            }
            myCommand.WriteByte(step);
            myCommand.WriteByte(4);
 
            int result = Comm.Execute(myCommand, true);
            if (result != 0)
            {
                return result;
            }

            rampRate = BitConverter.ToInt32(myCommand.ReceivedData, 0);

            return result;
        }

        // Step field 5 at level 1. It decodes the first four reply bytes like the other step
        // fields.
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, ref Int32 freqMode)
        {
            AEBusCmdData myCommand = new AEBusCmdData(0xBC);
            myCommand.WriteByte(recipe);
            myCommand.WriteByte(1);
            myCommand.WriteByte(step);
            myCommand.WriteByte(5);
 
            int result = Comm.Execute(myCommand, true);
            if (result != 0)
            {
                return result;
            }

            freqMode = BitConverter.ToInt32(myCommand.ReceivedData, 0);

            return result;
        }

        // Field 5 with the state rule. Nonzero states produce the same request as the
        // three-argument overload above.
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, int state, ref Int32 freqMode)
        {
            AEBusCmdData myCommand = new AEBusCmdData(0xBC);
            myCommand.WriteByte(recipe);
            if (state == 0)
            {
                myCommand.WriteByte(2);
            }
            else
            {
                myCommand.WriteByte(1);
            }
            myCommand.WriteByte(step);
            myCommand.WriteByte(5);
 
            int result = Comm.Execute(myCommand, true);
            if (result != 0)
            {
                return result;
            }

            freqMode = BitConverter.ToInt32(myCommand.ReceivedData, 0);

            return result;
        }

        // Step field 6 at level 1, the highest field index any method in this file sends.
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, ref Int32 frequency)
        {
            AEBusCmdData myCommand = new AEBusCmdData(0xBC);
            myCommand.WriteByte(recipe);
            myCommand.WriteByte(1);
            myCommand.WriteByte(step);
            myCommand.WriteByte(6);
 
            int result = Comm.Execute(myCommand, true);
            if (result != 0)
            {
                return result;
            }

            frequency = BitConverter.ToInt32(myCommand.ReceivedData, 0);

            return result;
        }

        // Field 6 with the state rule. Example: recipe 0, step 1, state 0 sends 0, 2, 1, 6.
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, int state, ref Int32 frequency)
        {
            AEBusCmdData myCommand = new AEBusCmdData(0xBC);
            myCommand.WriteByte(recipe);
            if (state == 0)
            {
                myCommand.WriteByte(2);
            }
            else
            {
                myCommand.WriteByte(1);
            }
            myCommand.WriteByte(step);
            myCommand.WriteByte(6);
 
            int result = Comm.Execute(myCommand, true);
            if (result != 0)
            {
                return result;
            }

            frequency = BitConverter.ToInt32(myCommand.ReceivedData, 0);

            return result;
        }

        // Sends 0xBD with selector 1 and splits the reply by position. Byte 0 is the active
        // recipe, bytes 1 and 2 are an unsigned 16-bit iteration, byte 3 is the step and byte 4 is
        // the flags. The out parameters are zeroed first, so when Execute fails and the method
        // returns early the caller still receives defined zeros.
        public virtual int GetRecipeStatus(out Byte activeRecipe, out UInt16 recipeIteration, out Byte recipeStep, out Byte statusFlags)
        {
            activeRecipe = 0;
            recipeIteration = 0;
            recipeStep = 0;
            statusFlags = 0;
            AEBusCmdData myCommand = new AEBusCmdData(0xBD);
            myCommand.WriteByte(1);

            int result = Comm.Execute(myCommand, true);
            if (result != 0)
            {
                return result;
            }

            activeRecipe = myCommand.ReceivedData[0];
            // The iteration count spans offsets 1 and 2 and is decoded in host byte order. The
            // reads through index 4 need a reply of at least five bytes.
            recipeIteration = BitConverter.ToUInt16(myCommand.ReceivedData, 1);
            recipeStep = myCommand.ReceivedData[3];
            statusFlags = myCommand.ReceivedData[4];

            return result;
        }

        // Sends the same 0xBD request as GetRecipeStatus but keeps only byte 0, so both report the
        // same active recipe for the same device state. Unlike GetRecipeStatus it uses ref, so on
        // failure the caller's value is kept rather than zeroed.
        public virtual int GetActiveRecipe(ref Byte activeRecipe)
        {
            AEBusCmdData myCommand = new AEBusCmdData(0xBD);
            myCommand.WriteByte(1);

            int result = Comm.Execute(myCommand, true);
            if (result != 0)
            {
                return result;
            }

            activeRecipe = myCommand.ReceivedData[0];

            return result;
        }

        // Reads one EEPROM block. moduleID and blockOffset are sent as given, followed by a
        // constant 3. On success data is replaced by a new 248-byte array whatever
        // ReceivedDataLength says. On failure the caller's array is untouched.
        public virtual int GetEEPROM(Byte moduleID, Byte blockOffset, ref Byte[] data)
        {
            AEBusCmdData myCommand = new AEBusCmdData(0xBE);
            myCommand.WriteByte(moduleID);
            myCommand.WriteByte(blockOffset);
            myCommand.WriteByte(3);

            int result = Comm.Execute(myCommand, true);
            if (result != 0)
            {
                return result;
            }

            // The fixed 248-byte copy requires ReceivedData to hold at least 248 bytes, otherwise
            // Array.Copy throws instead of the method returning a status.
            data = new byte[248];
            Array.Copy(myCommand.ReceivedData, data, 248);

            return result;
        }
        // Sends 0xC0 with a payload byte equal to the command code. The first two reply bytes
        // become mode as an unsigned 16-bit value in host byte order.
        public virtual int GetLoopControlMode(ref UInt16 mode)
        {
            AEBusCmdData myCommand = new AEBusCmdData(0xC0);
            myCommand.WriteByte((byte)0xC0);

            int result = Comm.Execute(myCommand, true);
            if (result != 0)
            {
                return result;
            }

            mode = BitConverter.ToUInt16(myCommand.ReceivedData, 0);

            return result;
        }

        // Sends 0xC1 with no payload and decodes an unsigned 32-bit value from offset 0. freq is
        // zeroed first, so a failed call still leaves 0 in the out parameter.
        public virtual int GetPulseFrequency(out UInt32 freq)
        {
            freq = 0;
            AEBusCmdData myCommand = new AEBusCmdData(0xC1);

            int result = Comm.Execute(myCommand, true);
            if (result != 0)
            {
                return result;
            }

            freq = BitConverter.ToUInt32(myCommand.ReceivedData, 0);

            return result;
        }

        // Same command as GetPulseFrequency, but a payload byte of 1 selects this variant. The
        // decode is the same UInt32 at offset 0, and the out value is zeroed before the request.
        public virtual int GetPulseFrequencyTenths(out UInt32 frequency)
        {
            frequency = 0;
            AEBusCmdData myCommand = new AEBusCmdData(0xC1);
            myCommand.WriteByte(1);

            int result = Comm.Execute(myCommand, true);
            if (result != 0)
            {
                return result;
            }

            frequency = BitConverter.ToUInt32(myCommand.ReceivedData, 0);

            return result;
        }

        // Sends 0xC4 with no payload and takes the first two reply bytes as an unsigned 16-bit
        // duty cycle. The out value is 0 on failure.
        public virtual int GetPulseDutyCycle(out UInt16 dutyCycle)
        {
            dutyCycle = 0;
            AEBusCmdData myCommand = new AEBusCmdData(0xC4);

            int result = Comm.Execute(myCommand, true);
            if (result != 0)
            {
                return result;
            }

            dutyCycle = BitConverter.ToUInt16(myCommand.ReceivedData, 0);

            return result;
        }

        // The 0xC4 variant with payload byte 1. It decodes the same UInt16 at offset 0 and also
        // presets the out value to 0.
        public virtual int GetPulseDutyCycleTenths(out UInt16 dutyCycle)
        {
            dutyCycle = 0;
            AEBusCmdData myCommand = new AEBusCmdData(0xC4);
            myCommand.WriteByte(1);

            int result = Comm.Execute(myCommand, true);
            if (result != 0)
            {
                return result;
            }

            dutyCycle = BitConverter.ToUInt16(myCommand.ReceivedData, 0);

            return result;
        } 
        
        // Revision strings all come from 0xC6, where the selector byte chooses the component. The
        // methods here send 1, 4, 5, 6, 7, 8, 13 and 14. The whole reply, ReceivedDataLength
        // bytes, is decoded to text and trimmed of leading and trailing white space. Characters
        // that Trim does not count as white space stay in the string. On failure the caller's
        // string is untouched.
        public virtual int GetMotherboardFPGAFirmwareRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData myCommand = new AEBusCmdData(0xC6);
            myCommand.WriteByte(1);

            int result = Comm.Execute(myCommand, true);
            if (result != 0)
            {
                return result;
            }

            // Encoding.Default depends on the runtime: the system ANSI code page on .NET Framework
            // and UTF-8 on .NET Core and later. Non-ASCII reply bytes can therefore decode
            // differently between the two.
            revisionNum = Encoding.Default.GetString(myCommand.ReceivedData, 0, myCommand.ReceivedDataLength).Trim();

            return result;
        }

        // Selector 4 of the 0xC6 revision read. The reply is decoded with the same default
        // encoding and trimmed.
        public virtual int GetColdfireBootloaderRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData myCommand = new AEBusCmdData(0xC6);
            myCommand.WriteByte(4);

            int result = Comm.Execute(myCommand, true);
            if (result != 0)
            {
                return result;
            }

            revisionNum = Encoding.Default.GetString(myCommand.ReceivedData, 0, myCommand.ReceivedDataLength).Trim().Trim();

            return result;
        }

        // Selector 5. Apart from that byte it matches the other revision readers.
        public virtual int GetColdfireFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData myCommand = new AEBusCmdData(0xC6);
            myCommand.WriteByte(5);

            int result = Comm.Execute(myCommand, true);
            if (result != 0)
            {
                return result;
            }

            revisionNum = Encoding.Default.GetString(myCommand.ReceivedData, 0, myCommand.ReceivedDataLength).Trim();

            return result;
        }

        // Selector 6, with the same whole-reply decode. The result replaces revisionNum only when
        // Execute returns 0.
        public virtual int GetCommCardAppRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData myCommand = new AEBusCmdData(0xC6);
            myCommand.WriteByte(6);

            int result = Comm.Execute(myCommand, true);
            if (result != 0)
            {
                return result;
            }

            revisionNum = Encoding.Default.GetString(myCommand.ReceivedData, 0, myCommand.ReceivedDataLength).Trim();

            return result;
        }

        // Selector 7, decoded and trimmed like the rest of the 0xC6 group.
        public virtual int GetCommCardBootloaderRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData myCommand = new AEBusCmdData(0xC6);
            myCommand.WriteByte(7);

            int result = Comm.Execute(myCommand, true);
            if (result != 0)
            {
                return result;
            }

            revisionNum = Encoding.Default.GetString(myCommand.ReceivedData, 0, myCommand.ReceivedDataLength).Trim();

            return result;
        }

        // Selector 8. The string length follows ReceivedDataLength before trimming.
        public virtual int GetCommCardFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData myCommand = new AEBusCmdData(0xC6);
            myCommand.WriteByte(8);

            int result = Comm.Execute(myCommand, true);
            if (result != 0)
            {
                return result;
            }

            revisionNum = Encoding.Default.GetString(myCommand.ReceivedData, 0, myCommand.ReceivedDataLength).Trim();

            return result;
        }

        // Selector 13. The skipped selector values are not requested anywhere in this file.
        public virtual int GetFrontPanelApplicationRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData myCommand = new AEBusCmdData(0xC6);
            myCommand.WriteByte(13);

            int result = Comm.Execute(myCommand, true);
            if (result != 0)
            {
                return result;
            }

            revisionNum = Encoding.Default.GetString(myCommand.ReceivedData, 0, myCommand.ReceivedDataLength).Trim();

            return result;
        }

        // Selector 14, the last revision read here. It follows the same success-only assignment
        // rule as the others.
        public virtual int GetFrontPanelBootloaderRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData myCommand = new AEBusCmdData(0xC6);
            myCommand.WriteByte(14);

            int result = Comm.Execute(myCommand, true);
            if (result != 0)
            {
                return result;
            }

            revisionNum = Encoding.Default.GetString(myCommand.ReceivedData, 0, myCommand.ReceivedDataLength).Trim();

            return result;
        }
    }
}
