/*
 * Reads recipe settings, recipe run status, an EEPROM block, the loop control mode, pulse
 * frequency and duty cycle, firmware revision strings and arc settings from the device, with one
 * query per method. Each method builds an AEBusCmdData for one command byte and appends selector
 * bytes that pick the item. It runs the command through this.Comm.Execute and decodes ReceivedData
 * into the caller's ref or out parameter only when the returned status is 0. A nonzero status is
 * passed straight back: ref results keep their incoming value and out results stay at their preset
 * zero. No method here depends on another having run first.
 */
namespace VFP.Devices
{
    using System;
    using System.Text;
    using AECommLibrary;

    internal partial class Device_7434738_A00 : AEDevice, VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IPhaseReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation, VFP.Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnly, VFP.Forms.Main.Readout.IOutputVoltageCurrentDualPulsingControl, VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing, VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.ISetpoint, VFP.Forms.Main.Input.ISetpointDualLevelPulsingCurrentRegulation, VFP.Forms.Main.Input.ISetpointDualLevelPulsing, VFP.Forms.Main.Readout.IExternalReadbackBias, VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IFaultsWarnings, VFP.Forms.Main.IBasicViewDualPulsing, VFP.Forms.Main.IBasicViewStandard, VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.Network.INetwork, VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegMode, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits, VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode, VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.Configuration.Recipe.IRecipe, VFP.Forms.Configuration.IEditRecipeDualPulsing, VFP.Forms.Configuration.IEditRecipe, VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.Configuration.ArcManagement.IArcConfiguration, VFP.Forms.Configuration.ArcManagement.IArcStatus, VFP.Forms.Configuration.CEX.ICexControl, VFP.Forms.Configuration.IMD.IIMDControl, VFP.Forms.Configuration.CurrentRegulationMode.ICurrentRegModeIgnition, VFP.Forms.Configuration.SpecialAlgorithms.ILowRealImpedance, VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend, VFP.Forms.Configuration.Pulsing.IPulsingParameters, VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing, VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing, VFP.Forms.Configuration.Pulsing.IPulsingOutput, VFP.Forms.Configuration.Pulsing.IPulsingRamp, VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays, VFP.Forms.Configuration.Pulsing.IPulsingCapabilities, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus, VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing, VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, VFP.Forms.Configuration.Pulsing.IPulseModulation, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds, VFP.Forms.Configuration.Frequency.IFastIgnitionTuning, VFP.Forms.Configuration.Frequency.IFastIgnition, VFP.Forms.Configuration.Frequency.IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasic, VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IIgnitionMode, VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain, VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo, VFP.Forms.Configuration.Frequency.IFrequencyTuningMode, VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.ISweepParametersFreqStepDirectionMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencySkip, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnition, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenths, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IModelBasedPhaseAngleThreshold, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE, VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, VFP.Forms.Configuration.UserCard.IUserCardLowScale, VFP.Forms.Configuration.UserCard.IUserCardConfiguration, VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated, VFP.Forms.Configuration.General.ISetpointChangeMaskTime, VFP.Forms.Configuration.General.IUnlockedFaultLatchState, VFP.Forms.Configuration.ConfigFile.IDeviceConfig, VFP.Forms.Configuration.SyncTech.ISyncTech, VFP.Forms.SmithChart.ISmithChart, VFP.Forms.Logging.ILogging, VFP.Forms.Monitor.IMonitor, VFP.Forms.Statistics.IStatisticsDisplay, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode, VFP.Forms.FastDAQ.IFastDAQ, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.ControlLoop.ILoopOperation, VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IMainBoostADC, VFP.Forms.Technical.SPIBusADCData.IBuckADC, VFP.Forms.Technical.SPIBusADCData.IRFControlADC, VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors, VFP.Forms.Technical.UserCard.IUserCardBase, VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IUserCardSetpointInput, VFP.Forms.Technical.UserCard.IUserCardDCBiasInput, VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC, VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor, VFP.Forms.Technical.Thermistor.IBoostThermistor, VFP.Forms.Technical.Thermistor.IBuckThermistor, VFP.Forms.Technical.Thermistor.IRFControlThermistor, VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing, VFP.Forms.Technical.DMA.IDCSectionFPGA, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, VFP.Forms.Technical.Fan.IFanAirFlow, VFP.Forms.Technical.LEDPanel.ILEDPanel, VFP.Forms.Technical.DCSection.IACLine3Phase, VFP.Forms.Technical.DCSection.IDCVoltageCurrent, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, VFP.Forms.Technical.DCFaultLog.IDCFaultLog, VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM, VFP.Forms.TuningLog.ITuningLogDualPulsing, VFP.Forms.TuningLog.ITuningLog, VFP.Forms.SweepLog.ISweepLog, VFP.Forms.ResetStatistics.IResetStatistics, VFP.Forms.DataLogging.IDataLogging, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging, VFP.Forms.ConfigFileEditor.IConfigFile, VFP.Forms.EasyButton.IEasyButtonConfigFile, VFP.Forms.EasyButton.IEasyButton, VFP.Forms.AutoRun.IAutoRunDualPulsing, VFP.Forms.AutoRun.IAutoRun
    {
        #region IRecipe Methods

        // Queries command 0xBC for a recipe-level value. The second byte 0x00 selects get data,
        // the step byte is fixed at 0 because the iteration count belongs to the whole recipe, and
        // 0x01 picks the iteration count. Recipe 2 sends the body 02 00 00 01. The recipe byte is
        // passed through without any range check here.
        public virtual int GetRecipeNumIterations(byte recipe, ref int iterations)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xBC);

            cmd.WriteByte(recipe); // Recipe #
            cmd.WriteByte(0x00); // Get Data
            cmd.WriteByte(0x00); // Step #
            cmd.WriteByte(0x01); // Number of Iterations

            // The code treats status 0 as success. Any other status goes back to the caller
            // unchanged, and iterations keeps the value it had on entry.
            int status = this.Comm.Execute(cmd, true);
            if (0 != status)
            {
                return status;
            }
            // The reply must hold at least four bytes from index 0, or BitConverter throws instead
            // of a status coming back. Bytes are read in host byte order, so 0A 00 00 00 gives 10
            // on a little-endian machine.
            iterations = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return status;
        }


        // Reads one per-step field from command 0xBC. The second byte is 0x01, unlike the 0x00
        // used for the recipe-level iteration count, the third byte is the step, and 0x00 picks
        // the step mode. Recipe 1, step 3 sends 01 01 03 00.
        public virtual int GetRecipeStepType(byte recipe, byte step, ref int stepType)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xBC);

            cmd.WriteByte(recipe); // Recipe #
            cmd.WriteByte(0x01); // Set Data
            cmd.WriteByte(step); // Step #
            cmd.WriteByte(0x00); // Step Mode

            int status = this.Comm.Execute(cmd, true);
            if (0 != status)
            {
                return status;
            }
            // A reply shorter than four bytes makes BitConverter throw rather than produce a
            // status code.
            stepType = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return status;
        }

        // Uses the same request shape as GetRecipeStepType, with field selector 0x01 for the
        // duration. The duration comes back as a signed 32-bit raw value, and no unit conversion
        // is applied here.
        public virtual int GetRecipeStepDuration(byte recipe, byte step, ref int duration)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xBC);

            cmd.WriteByte(recipe); // Recipe #
            cmd.WriteByte(0x01); // Set Data
            cmd.WriteByte(step); // Step #
            cmd.WriteByte(0x01); // Step Duration

            int status = this.Comm.Execute(cmd, true);
            if (0 != status)
            {
                return status;
            }
            duration = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return status;
        }

        // Field selector 0x02 reads the step setpoint. This overload takes no pulsing state, so it
        // always sends 0x01 as the second byte.
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, ref int setpoint)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xBC);

            cmd.WriteByte(recipe); // Recipe #
            cmd.WriteByte(0x01); // Set Data
            cmd.WriteByte(step); // Step #
            cmd.WriteByte(0x02); // Step Setpoint

            int status = this.Comm.Execute(cmd, true);
            if (0 != status)
            {
                return status;
            }
            setpoint = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return status;
        }

        // In this state-aware overload the second byte is chosen from state instead of being
        // fixed, and the last byte 0x02 still selects the setpoint. Recipe 4, step 2 with state 0
        // sends 04 02 02 02, and with state 5 it sends 04 01 02 02.
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, int state, ref int setpoint)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xBC);

            cmd.WriteByte(recipe); // Recipe #
            // The test is equality with 0, so 1, 2, negative numbers and every other nonzero state
            // all reach the StateA branch.
            if (0 == state)
            {
                cmd.WriteByte(0x02); // StateB steady state
            }
            else
            {
                cmd.WriteByte(0x01); // StateA steady state
            }
            cmd.WriteByte(step); // Step #
            cmd.WriteByte(0x02); // Get Setpoint

            int status = this.Comm.Execute(cmd, true);
            if (0 != status)
            {
                return status;
            }
            // Decoded the same way as the stateless overload: a signed 32-bit integer from the
            // first four reply bytes.
            setpoint = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return status;
        }

        // Field selector 0x03 reads the step's ramp mode, with the fixed second byte 0x01.
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, ref int rampMode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xBC);

            cmd.WriteByte(recipe); // Recipe #
            cmd.WriteByte(0x01); // Set Data
            cmd.WriteByte(step); // Step #
            cmd.WriteByte(0x03); // Ramp Mode

            int status = this.Comm.Execute(cmd, true);
            if (0 != status)
            {
                return status;
            }
            rampMode = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return status;
        }

        // Uses the same state mapping as the state-aware setpoint read (0 gives 0x02, anything
        // else gives 0x01) with selector 0x03. With any nonzero state the request is the same four
        // bytes the stateless GetRecipeStepRampMode sends.
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, int state, ref int rampMode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xBC);

            cmd.WriteByte(recipe); // Recipe #
            if (0 == state)
            {
                cmd.WriteByte(0x02); // StateB steady state
            }
            else
            {
                cmd.WriteByte(0x01); // StateA steady state
            }
            cmd.WriteByte(step); // Step #
            cmd.WriteByte(0x03); // Ramp Mode

            int status = this.Comm.Execute(cmd, true);
            if (0 != status)
            {
                return status;
            }
            rampMode = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return status;
        }

        // Field selector 0x04 reads the step ramp rate. The raw 32-bit value is returned without
        // scaling.
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, ref int rampRate)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xBC);

            cmd.WriteByte(recipe); // Recipe #
            cmd.WriteByte(0x01); // Set Data
            cmd.WriteByte(step); // Step #
            cmd.WriteByte(0x04); // Step Ramp Rate

            int status = this.Comm.Execute(cmd, true);
            if (0 != status)
            {
                return status;
            }
            rampRate = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return status;
        }

        // State-aware ramp-rate read. State 0 sends 0x02 and any other state sends 0x01 as the
        // second byte, followed by the step and selector 0x04.
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, int state, ref int rampRate)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xBC);

            cmd.WriteByte(recipe); // Recipe #
            if (0 == state)
            {
                cmd.WriteByte(0x02); // StateB steady state
            }
            else
            {
                cmd.WriteByte(0x01); // StateA steady state
            }
            cmd.WriteByte(step); // Step #
            cmd.WriteByte(0x04); // Get Ramp Rate

            int status = this.Comm.Execute(cmd, true);
            if (0 != status)
            {
                return status;
            }
            rampRate = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return status;
        }

        // Field selector 0x05 reads the step frequency mode, with the fixed second byte 0x01.
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, ref int freqMode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xBC);

            cmd.WriteByte(recipe); // Recipe #
            cmd.WriteByte(0x01); // Set Data
            cmd.WriteByte(step); // Step #
            cmd.WriteByte(0x05); // Get Frequency Mode

            int status = this.Comm.Execute(cmd, true);
            if (0 != status)
            {
                return status;
            }
            freqMode = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return status;
        }

        // As with the other state-aware overloads, a nonzero state produces the same request as
        // GetRecipeStepFreqMode without a state, and only 0 selects the 0x02 byte.
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, int state, ref int freqMode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xBC);

            cmd.WriteByte(recipe); // Recipe #
            if (0 == state)
            {
                cmd.WriteByte(0x02); // StateB steady state
            }
            else
            {
                cmd.WriteByte(0x01); // StateA steady state
            }
            cmd.WriteByte(step); // Step #
            cmd.WriteByte(0x05); // Get Frequency Mode

            int status = this.Comm.Execute(cmd, true);
            if (0 != status)
            {
                return status;
            }
            freqMode = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return status;
        }

        // Field selector 0x06 reads the step frequency as a signed 32-bit integer. Any scaling is
        // left to the caller.
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, ref int frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xBC);

            cmd.WriteByte(recipe); // Recipe #
            cmd.WriteByte(0x01); // Set Data
            cmd.WriteByte(step); // Step #
            cmd.WriteByte(0x06); // Step Frequency

            int status = this.Comm.Execute(cmd, true);
            if (0 != status)
            {
                return status;
            }
            frequency = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return status;
        }

        // State-aware frequency read with selector 0x06. State 0 picks the 0x02 byte and every
        // other state picks the 0x01 byte.
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, int state, ref int frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xBC);

            cmd.WriteByte(recipe); // Recipe #
            if (0 == state)
            {
                cmd.WriteByte(0x02); // StateB steady state
            }
            else
            {
                cmd.WriteByte(0x01); // StateA steady state
            }
            cmd.WriteByte(step); // Step #
            cmd.WriteByte(0x06); // Get Frequency

            int status = this.Comm.Execute(cmd, true);
            if (0 != status)
            {
                return status;
            }
            frequency = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return status;
        }

        // Sends command 0xBD with the single data byte 0x01 and keeps only the first reply byte as
        // the recipe number. GetRecipeStatus sends the same request and decodes more of the reply.
        public virtual int GetActiveRecipe(ref byte recipe)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xBD);

            cmd.WriteByte(0x01); // Size when reading

            int status = this.Comm.Execute(cmd, true);
            if (0 != status)
            {
                return status;
            }
            // Indexing [0] throws if the reply array is empty. On a nonzero status, recipe keeps
            // its incoming value.
            recipe = cmd.ReceivedData[0];

            return status;
        }

        // Reads the same 0xBD reply as GetActiveRecipe but unpacks five bytes: the recipe at 0, a
        // 16-bit iteration at 1 and 2, the step at 3 and the status flags at 4. A reply of 03 0A
        // 00 02 01 yields recipe 3, iteration 10 on a little-endian host, step 2 and flags 1.
        public virtual int GetRecipeStatus(out byte activeRecipe, out UInt16 recipeIteration, out byte recipeStep, out byte statusFlags)
        {
            // Out parameters must be assigned on every path, including the early return. All four
            // therefore start at 0 and stay 0 when the device reports a nonzero status.
            activeRecipe = 0;
            recipeIteration = 0;
            recipeStep = 0;
            statusFlags = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xBD);

            cmd.WriteByte(0x01); // Size when reading

            int status = this.Comm.Execute(cmd, true);
            if (0 != status)
            {
                return status;
            }
            activeRecipe = cmd.ReceivedData[0];
            // The reply must be at least five bytes long. A shorter one throws from BitConverter
            // or the array index instead of producing a status.
            recipeIteration = BitConverter.ToUInt16(cmd.ReceivedData, 1);
            recipeStep = cmd.ReceivedData[3];
            statusFlags = cmd.ReceivedData[4];

            return status;
        }

        #endregion


        #region IEEPROM Methods

        // Sends command 0xBE with the module ID, the starting block offset and a block count of 3.
        // It then copies the first 248 reply bytes into a newly allocated array that replaces
        // whatever data referred to.
        public virtual int GetEEPROM(byte moduleID, byte blockOffset, ref byte [] data)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xBE);

            cmd.WriteByte(moduleID); 
            cmd.WriteByte(blockOffset);
            cmd.WriteByte(0x03); // No. of blocks

            int status = this.Comm.Execute(cmd, true);
            if (0 != status)
            {
                return status;
            }

            // The copy length is fixed at 248 whatever ReceivedDataLength says. A reply buffer
            // holding fewer than 248 bytes makes Array.Copy throw, and bytes beyond 248 are
            // dropped. On a nonzero status, data is not reassigned.
            data = new byte[248];
            Array.Copy(cmd.ReceivedData, data, 248);

            return status;
        }

        #endregion


        #region ICommandProcessorBase Methods

        // Command 0xC0 is sent with 0xC0 also as its one data byte. The first two reply bytes are
        // read as an unsigned 16-bit mode in host byte order.
        public virtual int GetLoopControlMode(ref UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xC0);

            cmd.WriteByte(0xC0);

            int status = this.Comm.Execute(cmd, true);
            if (0 != status)
            {
                return status;
            }
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return status;
        }

        #endregion


        #region IPulsingParameters Methods

        // Command 0xC1 carries no data bytes. The pulse frequency is the first four reply bytes as
        // an unsigned 32-bit value, and freq stays 0 when the status is nonzero.
        public virtual int GetPulseFrequency(out UInt32 freq)
        {
            freq = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xC1);

            int status = this.Comm.Execute(cmd, true);
            if (0 != status)
            {
                return status;
            }
            freq = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return status;
        }

        // Command 0xC4 also has no data bytes. The duty cycle is read as an unsigned 16-bit raw
        // value with no scaling, and it stays 0 on failure.
        public virtual int GetPulseDutyCycle(out UInt16 dutyCycle)
        {
            dutyCycle = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xC4);

            int status = this.Comm.Execute(cmd, true);
            if (0 != status)
            {
                return status;
            }
            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return status;
        }

        #endregion


        #region IProcessStatus Methods

        // Command 0xC6 returns a revision string chosen by a one-byte selector, and every revision
        // method below follows this pattern. The reply is decoded over exactly ReceivedDataLength
        // bytes, then leading and trailing whitespace is removed.
        public virtual int GetMotherboardFPGAFirmwareRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xC6);

            cmd.WriteByte(0x01); // Motherboard FPGA Firmware Revision #

            int status = this.Comm.Execute(cmd, true);
            if (0 != status)
            {
                return status;
            }
            // Decoding stops at ReceivedDataLength rather than the buffer size, so only bytes the
            // device returned become text. Encoding.Default depends on the runtime and platform,
            // so bytes outside ASCII may not decode the same everywhere.
            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return status;
        }

        // Selector 4 picks this string. On a nonzero status, revisionNum keeps whatever the caller
        // passed in.
        public virtual int GetColdfireBootloaderRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xC6);

            cmd.WriteByte(4); // Coldfire Boot Revision #

            int status = this.Comm.Execute(cmd, true);
            if (0 != status)
            {
                return status;
            }
            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim().Trim();
            return status;
        }

        // Selector 5 picks this revision string from the 0xC6 family, decoded and trimmed like the
        // others.
        public virtual int GetColdfireFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xC6);

            cmd.WriteByte(5); // Coldfire FPGA  Revision #

            int status = this.Comm.Execute(cmd, true);
            if (0 != status)
            {
                return status;
            }
            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return status;
        }

        // Selector 6. If the reply length is zero, GetString returns an empty string, so the
        // caller gets "" with status 0 rather than an error.
        public virtual int GetCommCardAppRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xC6);

            cmd.WriteByte(6); // Comm Card App Revision #

            int status = this.Comm.Execute(cmd, true);
            if (0 != status)
            {
                return status;
            }
            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return status;
        }

        // Selector 7, with the same decode and trim as the other 0xC6 reads.
        public virtual int GetCommCardBootloaderRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xC6);

            cmd.WriteByte(7); // Comm Card Bootloader Revision #

            int status = this.Comm.Execute(cmd, true);
            if (0 != status)
            {
                return status;
            }
            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return status;
        }

        // Selector 8, the last of the communication card strings read here.
        public virtual int GetCommCardFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xC6);

            cmd.WriteByte(8); // Comm Card FPGA Revision #

            int status = this.Comm.Execute(cmd, true);
            if (0 != status)
            {
                return status;
            }
            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return status;
        }

        // Selector 9 starts the run of three DC control revision reads that use 9, 10 and 11.
        public virtual int GetDCControlMainFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xC6);

            cmd.WriteByte(9); // DC Volatige and Current Sensor Main Firmware Revision #

            int status = this.Comm.Execute(cmd, true);
            if (0 != status)
            {
                return status;
            }
            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return status;
        }

        // Selector 10, decoded with the same length-bounded GetString and Trim.
        public virtual int GetDCControlBoostFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xC6);

            cmd.WriteByte(10); // DC Volatige and Current Sensor Boost Firmware Revision #

            int status = this.Comm.Execute(cmd, true);
            if (0 != status)
            {
                return status;
            }
            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return status;
        }

        // Selector 11, the third DC control revision. Like the others, it leaves revisionNum
        // untouched on failure.
        public virtual int GetDCControlBuckFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xC6);

            cmd.WriteByte(11); // DC Volatige and Current Sensor Buck Firmware Revision #

            int status = this.Comm.Execute(cmd, true);
            if (0 != status)
            {
                return status;
            }
            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return status;
        }

        // Selector 13 reads the front panel application revision. Selector 14 in the next method
        // reads its bootloader.
        public virtual int GetFrontPanelApplicationRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xC6);

            cmd.WriteByte(13); // Front Panel Application Revison #

            int status = this.Comm.Execute(cmd, true);
            if (0 != status)
            {
                return status;
            }
            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return status;
        }

        // Selector 14, decoded and trimmed the same way.
        public virtual int GetFrontPanelBootloaderRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xC6);

            cmd.WriteByte(14); // Front Panel Bootloader Revison #

            int status = this.Comm.Execute(cmd, true);
            if (0 != status)
            {
                return status;
            }
            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return status;
        }

        // Selector 15 reads the first config file revision string.
        public virtual int GetConfigFile1RevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xC6);

            cmd.WriteByte(15); // Config File #1 Revison #

            int status = this.Comm.Execute(cmd, true);
            if (0 != status)
            {
                return status;
            }
            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return status;
        }

        // Selector 16 reads the second config file revision string.
        public virtual int GetConfigFile2RevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xC6);

            cmd.WriteByte(16); // Config File #2 Revison #

            int status = this.Comm.Execute(cmd, true);
            if (0 != status)
            {
                return status;
            }
            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return status;
        }

        // Sends selector 17, distinct from the 15 that GetConfigFile1RevisionNumber sends, so the
        // two methods query different items even though their code is otherwise the same.
        public virtual int GetComCardConfig1RevisionNum(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xC6);

            cmd.WriteByte(17); // Config File #1 Revison #

            int status = this.Comm.Execute(cmd, true);
            if (0 != status)
            {
                return status;
            }
            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return status;
        }

        // Sends selector 18, distinct from the 16 used by GetConfigFile2RevisionNumber.
        public virtual int GetComCardConfig2RevisionNum(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xC6);

            cmd.WriteByte(18); // Config File #2 Revison #

            int status = this.Comm.Execute(cmd, true);
            if (0 != status)
            {
                return status;
            }
            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return status;
        }

        #endregion


        #region IFaultsWarnings Methods

        // Command 0xC7 returns one arc setting or counter chosen by the selector byte. Selectors
        // 0x01 and 0x02 come back as unsigned 32-bit counts, while 0x03 through 0x0B are read as
        // 16-bit values. events is preset to 0 because it is an out parameter, and it stays 0 on a
        // nonzero status.
        public virtual int GetArcEventsPerRun(out UInt32 events)
        {
            events = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xC7);

            cmd.WriteByte(0x01); // Arc Events Per Run

            int status = this.Comm.Execute(cmd, true);
            if (0 != status)
            {
                return status;
            }
            // Needs four reply bytes read in host byte order, so 10 00 00 00 gives 16 on a
            // little-endian machine.
            events = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return status;
        }

        // Selector 0x02, decoded as an unsigned 32-bit count like the per-run read.
        public virtual int GetArcEventsPerSecond(out UInt32 events)
        {
            events = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xC7);

            cmd.WriteByte(0x02); // Arc Events Per Second

            int status = this.Comm.Execute(cmd, true);
            if (0 != status)
            {
                return status;
            }
            events = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return status;
        }

        // The first of the 16-bit 0xC7 reads, using selector 0x03. Only the first two reply bytes
        // are decoded and any further bytes are ignored.
        public virtual int GetArcSuppressionTime(out ushort time)
        {
            time = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xC7);

            cmd.WriteByte(0x03); // Arc Suppression Time

            int status = this.Comm.Execute(cmd, true);
            if (0 != status)
            {
                return status;
            }
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return status;
        }

        // Selector 0x04. The mode is returned as the raw 16-bit number and is not mapped to named
        // modes here.
        public virtual int GetArcReflectedPowerDetectionMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xC7);

            cmd.WriteByte(0x04); // Arc Reflected Power Detection Mode

            int status = this.Comm.Execute(cmd, true);
            if (0 != status)
            {
                return status;
            }
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return status;
        }

        // Selector 0x05, returning a raw 16-bit mode, or 0 when the command fails.
        public virtual int GetArcExternalInputMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xC7);

            cmd.WriteByte(0x05); // Arc External Input Mode

            int status = this.Comm.Execute(cmd, true);
            if (0 != status)
            {
                return status;
            }
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            
            return status;
        }

        // Selector 0x06. The latch state is a raw 16-bit value.
        public virtual int GetArcRFPowerLatchState(out ushort state)
        {
            state = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xC7);

            cmd.WriteByte(0x06); // Arc RF Power Latch State

            int status = this.Comm.Execute(cmd, true);
            if (0 != status)
            {
                return status;
            }
            state = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return status;
        }

        // Selector 0x07, decoded as a 16-bit mode from the first two reply bytes.
        public virtual int GetArcOutputSignalControl(out ushort mode)
        {
            mode = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xC7);

            cmd.WriteByte(0x07); // Arc Output Signal Control

            int status = this.Comm.Execute(cmd, true);
            if (0 != status)
            {
                return status;
            }
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return status;
        }

        // Selector 0x08. The delay is the raw 16-bit count with no unit conversion.
        public virtual int GetArcInitialDelayTime(out ushort time)
        {
            time = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xC7);

            cmd.WriteByte(0x08); // Arc Initial Delay Time

            int status = this.Comm.Execute(cmd, true);
            if (0 != status)
            {
                return status;
            }
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return status;
        }

        // Selector 0x09, with the same 16-bit decode as the initial delay.
        public virtual int GetArcSetpointDelayTime(out ushort time)
        {
            time = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xC7);

            cmd.WriteByte(0x09); // Arc Setpoint Delay Time

            int status = this.Comm.Execute(cmd, true);
            if (0 != status)
            {
                return status;
            }
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return status;
        }

        // Selector 0x0A returns an unsigned 16-bit attempt count between 0 and 65535.
        public virtual int GetArcNumberOfAttempts(out ushort attempts)
        {
            attempts = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xC7);

            cmd.WriteByte(0x0A); // Arc Number of Attempts

            int status = this.Comm.Execute(cmd, true);
            if (0 != status)
            {
                return status;
            }
            attempts = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return status;
        }

        // Selector 0x0B, the last arc setting read here. The window is a raw 16-bit value and
        // needs at least two reply bytes, or BitConverter throws.
        public virtual int GetArcReflectionCoefficientWindow(out ushort window)
        {
            window = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xC7);

            cmd.WriteByte(0x0B); // Arc Reflection Coefficient Window

            int status = this.Comm.Execute(cmd, true);
            if (0 != status)
            {
                return status;
            }
            window = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return status;
        }

        #endregion
    }
}
