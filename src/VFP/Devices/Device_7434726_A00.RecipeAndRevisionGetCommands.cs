using System;
using System.Linq;
using System.Text;
using System.Threading;
using AECommLibrary;

namespace VFP.Devices
{
    partial class Device_7434726_A00 : AEDevice,
        Forms.Main.Input.IPowerOnOff,
        Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
        Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        Forms.Main.Input.IRegulationMode,
        Forms.Main.Input.IControlMode,
        Forms.Main.Input.ISetpoint,
        Forms.Main.Input.ISetpointDualLevelPulsing,
        Forms.Main.Readout.IExternalReadbackBias,
        Forms.Main.Info.IUnitInfo,
        Forms.Main.Info.IGeneratorReadings,
        Forms.Main.Info.IFenneRo,
        Forms.Main.Info.IProcessStatus,
        Forms.Main.Info.IFaultsWarnings,
        Forms.Main.IBasicViewDualPulsing,
        Forms.Main.IBasicViewStandard,
        Forms.Configuration.SerialPort.ISerialPort,
        Forms.Configuration.Network.INetwork,
        Forms.Configuration.Watchdog.IWatchdog,
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode,
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        Forms.Configuration.Limits.IPowerLimits,
        Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        Forms.Configuration.RTC.IRealTimeClock,
        Forms.Configuration.Recipe.IRecipe,
        Forms.Configuration.IEditRecipeDualPulsing,
        Forms.Configuration.IEditRecipe,
        Forms.Configuration.PIN.IPINReadOnly,
        Forms.Configuration.PIN.IExtendedPINReadOnly,
        Forms.Configuration.ArcManagement.IArcConfiguration,
        Forms.Configuration.ArcManagement.IArcStatus,
        Forms.Configuration.CEX.ICexControl,
        Forms.Configuration.Pulsing.IPulsingMode,
        Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend,
        Forms.Configuration.Pulsing.IPulsingParameters,
        Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        Forms.Configuration.Pulsing.ISlaveDualPulsing,
        Forms.Configuration.Pulsing.IPulsingOutput,
        Forms.Configuration.Pulsing.IPulsingRamp,
        Forms.Configuration.Pulsing.IPSyncInMultiplier,
        Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        Forms.Configuration.Pulsing.IPulsingCapabilities,
        Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState,
        Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        Forms.Configuration.Frequency.IFastIgnitionTuning,
        Forms.Configuration.Frequency.IFastIgnition,
        Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasic,
        Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        Forms.Configuration.Frequency.IIgnitionMode,
        Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyStep,
        Forms.Configuration.Frequency.IFrequencyStepGain,
        Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
        Forms.Configuration.Frequency.IFrequencyTuningMode,
        Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        Forms.Configuration.Frequency.ISweepParametersGammaAvgMask,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        Forms.Configuration.UserCard.IUserCardLowScale,
        Forms.Configuration.DualPulsing.IDualPulsingParamConsolidatedState0MaxOnTime,
        Forms.Configuration.General.ISetpointChangeMaskTime,
        Forms.Configuration.General.IUnlockedFaultLatchState,
        Forms.SmithChart.ISmithChart,
        Forms.Logging.ILogging,
        Forms.Monitor.IMonitor,
        Forms.Statistics.IStatisticsDisplay,
        Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
        Forms.FastDAQ.IFastDAQ,
        Forms.Technical.PIN.IPINEdit,
        Forms.Technical.PIN.IExtendedPINEdit,
        Forms.Technical.ControlLoop.ILoopOperation,
        Forms.Technical.ControlLoop.IDACSlider,
        Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        Forms.Technical.SPIBusADCData.IMainBoostADC,
        Forms.Technical.Measurement.IMeasurementData,
        Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        Forms.Technical.UserCard.IUserCardBase,
        Forms.Technical.UserCard.IInputLatchData,
        Forms.Technical.UserCard.IOutputLatchData,
        Forms.Technical.UserCard.IUserCardSetpointInput,
        Forms.Technical.UserCard.IUserCardDCBiasInput,
        Forms.Technical.UserCard.IForwardPowerDAC,
        Forms.Technical.UserCard.IReflectedPowerDAC,
        Forms.Technical.UserCard.IDeliveredPowerDAC,
        Forms.Technical.Thermistor.IColdplateWaterThermistor,
        Forms.Technical.Thermistor.IBoostIPEMThermistor,
        Forms.Technical.Thermistor.IHalfBridgeMasterSlave,
        Forms.Technical.Thermistor.IAuxControlThermistor,
        Forms.Technical.DMA.IRegisterEditorDualPulsing,
        Forms.Technical.DMA.IDCSectionFPGA,
        Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        Forms.Technical.Fan.IFanOperation4,
        Forms.Technical.Fan.IFanSpeed4SingleCommand,
        Forms.Technical.Fan.IFanAirFlow,
        Forms.Technical.LEDPanel.ILEDPanel,
        Forms.Technical.DCSection.IACLine3Phase,
        Forms.Technical.CEX.IPhaseOffsetCalibration,
        Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        Forms.Technical.DCFaultLog.IDCFaultLog,
        Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing,
        Forms.EEPROM.IEEPROMDigitalSignature,
        Forms.EEPROM.IEEPROM,
        Forms.SweepLog.ISweepLog,
        Forms.ResetStatistics.IResetStatistics,
        Forms.DataLogging.IDataLogging,
        Forms.DataLogging.IInternalLogging,
        Forms.DataLogging.ILoggingEvent,
        Forms.DataLogging.ICommunicationLogging,
        Forms.AutoRun.IAutoRunDualPulsing,
        Forms.AutoRun.IAutoRun,
        Forms.EasyButton.IEasyButtonConfigFile,
        Forms.EasyButton.IEasyButton,
        Forms.ConfigFileEditor.IConfigFile
    {
        #region VFP.Forms.Technical.ControlLoop.IDACSlider
        /// <summary>
        /// Gets the state of the DAC.
        /// </summary>
        /// <param name="device">DAC device</param>
        /// <param name="channel">DAC channel</param>
        /// <param name="value">DAC Value</param>
        /// <returns>Result of the operation</returns>
        public virtual int GetDACState(byte device, byte channel, ref UInt16 value)
        {
            var commData = new AEBusCmdData((byte)DeviceCommandsSG.CmdGetDACState);

            // The device byte goes first and the channel byte second. Swapping them addresses a
            // different DAC.
            commData.WriteByte(device);
            commData.WriteByte(channel);

            // Reply fields are read only after the result is eOK. On failure the ref value keeps
            // whatever the caller passed in.
            var result = Comm.Execute(commData, true);
            if (result != AEResult.eOK) return result;

            // The DAC value is two bytes in host byte order at offset 0. For example, 0xFF 0x0F
            // reads as 4095.
            value = BitConverter.ToUInt16(commData.ReceivedData, 0);

            return result;
        }
        #endregion

        #region VFP.Forms.Technical.UserCard.IInputLatchData
        /// <summary>
        /// Gets user card input latch state.
        /// </summary>
        /// <param name="data">User Card input latch state</param>
        /// <returns>Result of the operation</returns>
        public virtual int GetUserCardInputLatchData(ref byte data)
        {
            var commData = new AEBusCmdData((byte)DeviceCommandsSG.CmdGetInputLatchData);

            // Selector 0 reads the user card latch. The same command code with selector 1 reads
            // the LED panel latch instead.
            commData.WriteByte(0); // get user card input latch data

            var result = Comm.Execute(commData, true);
            if (result != AEResult.eOK) return result;

            // Only the first reply byte is used, so any further bytes the device sends are
            // ignored.
            data = commData.ReceivedData[0];

            return result;
        }
        #endregion

        #region VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC
        /// <summary>
        /// Gets the SPI bus readback from the ADCs.
        /// </summary>
        /// <param name="data">ADC Data</param>
        /// <returns>Result of the operation</returns>
        public virtual int GetSPIMotherboardOnboardADCData(ref byte[] data)
        {
            // This uses the same bus command as GetSPIMainBoostADCData. The selector byte sent
            // next (0 here, 1 there) is all that tells the two ADC readbacks apart.
            var commData = new AEBusCmdData((byte)DeviceCommandsSG.GetSPIMainBoostADCData);

            commData.WriteByte(0);

            var result = Comm.Execute(commData, true);
            if (result != AEResult.eOK) return result;

            // The array is sized from the length the device reports, so its size follows the
            // reply. An empty reply yields a zero-length array rather than an error.
            data = new byte[commData.ReceivedDataLength];
            Array.Copy(commData.ReceivedData, data, data.Length);

            return result;
        }
        #endregion

        #region VFP.Forms.Technical.SPIBusADCData.IMainBoostADC
        /// <summary>
        /// Gets the SPI bus readback from the ADCs.
        /// </summary>
        /// <param name="data">ADC Data</param>
        /// <returns>Result of the operation</returns>
        public virtual int GetSPIMainBoostADCData(ref byte[] data)
        {
            // The command is shared with the motherboard readback, and selector 1 picks the main
            // boost ADC data.
            var commData = new AEBusCmdData((byte)DeviceCommandsSG.GetSPIMainBoostADCData);

            commData.WriteByte(1);

            var result = Comm.Execute(commData, true);
            if (result != AEResult.eOK) return result;

            data = new byte[commData.ReceivedDataLength];
            Array.Copy(commData.ReceivedData, data, data.Length);

            return result;
        }
        #endregion

        #region VFP.Forms.Technical.Measurement.IMeasurementData
        /// <summary>
        /// Gets the uncorrected voltage measurement data.
        /// </summary>
        /// <param name="reflectedQ">Reflected Voltage Q value</param>
        /// <param name="reflectedI">Reflected Voltage I value</param>
        /// <param name="forwardQ">Forward Voltage Q value</param>
        /// <param name="forwardI">Forward Voltage I value</param>
        /// <returns>Result of the operation</returns>
        public virtual int GetUncorrectedVoltageMeasurementData(
            ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI
            )
        {
            var commData = new AEBusCmdData((byte)DeviceCommandsSG.CmdGetMeasurements);

            // The selector picks the measurement set: 0 uncorrected voltage, 1 corrected voltage,
            // 2 corrected power. All three share the same 16-byte layout.
            commData.WriteByte(0);

            var result = Comm.Execute(commData, true);
            if (result != AEResult.eOK) return result;

            reflectedQ = BitConverter.ToInt32(commData.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(commData.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(commData.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(commData.ReceivedData, 12);

            return result;
        }
        #endregion
        #region VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors
        /// <summary>
        /// Gets the corrected voltage measurement data.
        /// </summary>
        /// <param name="reflectedQ">Reflected Voltage Q value</param>
        /// <param name="reflectedI">Reflected Voltage I value</param>
        /// <param name="forwardQ">Forward Voltage Q value</param>
        /// <param name="forwardI">Forward Voltage I value</param>
        /// <returns>Result of the operation</returns>
        public virtual int GetCorrectedVoltageMeasurementData(
            ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI
            )
        {
            var commData = new AEBusCmdData((byte)DeviceCommandsSG.CmdGetMeasurements);

            commData.WriteByte(1);

            var result = Comm.Execute(commData, true);
            if (result != AEResult.eOK) return result;

            reflectedQ = BitConverter.ToInt32(commData.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(commData.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(commData.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(commData.ReceivedData, 12);

            return result;
        }

        /// <summary>
        /// Gets the corrected power measurement data.
        /// </summary>
        /// <param name="reflectedQ">Reflected Voltage Q value</param>
        /// <param name="reflectedI">Reflected Voltage I value</param>
        /// <param name="forwardQ">Forward Voltage Q value</param>
        /// <param name="forwardI">Forward Voltage I value</param>
        /// <returns>Result of the operation</returns>
        public virtual int GetCorrectedPowerMeasurementData(
            ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI
            )
        {
            var commData = new AEBusCmdData((byte)DeviceCommandsSG.CmdGetMeasurements);

            // Selector 2 returns the power set. The Q/I names on the out parameters are reused
            // from the voltage layout.
            commData.WriteByte(2);

            var result = Comm.Execute(commData, true);
            if (result != AEResult.eOK) return result;

            reflectedQ = BitConverter.ToInt32(commData.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(commData.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(commData.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(commData.ReceivedData, 12);

            return result;
        }
        #endregion
        #region VFP.Forms.Technical.UserCard.IOutputLatchData
        /// <summary>
        /// Gets user card output latch state.
        /// </summary>
        /// <param name="data">User Card output latch state</param>
        /// <returns>Result of the operation</returns>
        public virtual int GetUserCardOutputLatchData(ref byte data)
        {
            var commData = new AEBusCmdData((byte)DeviceCommandsSG.CmdGetOutputLatchData);

            // The output latch command is shared with GetLEDPanelOutputLatchState. Selector 0 here
            // means the user card.
            commData.WriteByte(0); // get user card output latch data

            var result = Comm.Execute(commData, true);
            if (result != AEResult.eOK) return result;

            data = commData.ReceivedData[0];

            return result;
        }
        #endregion

        #region VFP.Forms.Technical.LEDPanel.ILEDPanel
        /// <summary>
        /// Gets the LED Panel output latch state.
        /// </summary>
        /// <param name="data">Output latch state</param>
        /// <returns>Result of the operation</returns>
        public virtual int GetLEDPanelOutputLatchState(ref byte data)
        {
            var commData = new AEBusCmdData((byte)DeviceCommandsSG.CmdGetOutputLatchData);

            // Selector 1 on the shared output latch command means the LED panel. Only the first
            // reply byte holds the latch state.
            commData.WriteByte(1); // get LED panel output latch data

            var result = Comm.Execute(commData, true);
            if (result != AEResult.eOK) return result;

            data = commData.ReceivedData[0];

            return result;
        }
        #endregion
        #region VFP.Forms.Configuration.Recipe.IRecipe
        /// <summary>
        /// Gets the recipe's number of steps.
        /// </summary>
        /// <param name="recipe">Recipe ID</param>
        /// <param name="steps">Number of steps</param>
        /// <returns>Result of the command</returns>
        public virtual int GetRecipeNumSteps(byte recipe, ref int steps)
        {
            var commData = new AEBusCmdData((byte)DeviceCommandsSG.CmdGetSetRecipe);

            commData.WriteByte(recipe);
            // The second byte 0 addresses recipe-level fields. The step byte is then unused and
            // sent as 0, and the fourth byte picks the field (0 steps, 1 iterations).
            commData.WriteByte(0);
            commData.WriteByte(0);
            commData.WriteByte(0); // Num Steps

            var result = Comm.Execute(commData, true);
            if (result != AEResult.eOK) return result;

            // All recipe fields come back as a 4-byte signed integer at offset 0, in host byte
            // order. Bytes 0x10 0x27 0x00 0x00 give 10000.
            steps = BitConverter.ToInt32(commData.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Gets the recipe's number of iterations.
        /// </summary>
        /// <param name="recipe">Recipe ID</param>
        /// <param name="iterations">Number of iterations</param>
        /// <returns>Result of the command</returns>
        public virtual int GetRecipeNumIterations(byte recipe, ref int iterations)
        {
            var commData = new AEBusCmdData((byte)DeviceCommandsSG.CmdGetSetRecipe);

            commData.WriteByte(recipe);
            commData.WriteByte(0);
            commData.WriteByte(0);
            commData.WriteByte(1); // Num Iter

            var result = Comm.Execute(commData, true);
            if (result != AEResult.eOK) return result;

            iterations = BitConverter.ToInt32(commData.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Gets the recipe step type.
        /// </summary>
        /// <param name="recipe">Recipe ID</param>
        /// <param name="step">Step number</param>
        /// <param name="stepType">Type of step</param>
        /// <returns>Result of the command</returns>
        public virtual int GetRecipeStepType(byte recipe, byte step, ref int stepType)
        {
            var commData = new AEBusCmdData((byte)DeviceCommandsSG.CmdGetSetRecipe);

            commData.WriteByte(recipe);
            // The second byte 1 addresses a per-step field. The fourth byte picks which one: 0
            // type, 1 duration, 2 setpoint, 3 ramp mode, 4 ramp rate, 5 frequency mode, 6
            // frequency.
            commData.WriteByte(1);
            commData.WriteByte(step);
            commData.WriteByte(0); // Step Type

            var result = Comm.Execute(commData, true);
            if (result != AEResult.eOK) return result;

            stepType = BitConverter.ToInt32(commData.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Gets the recipe step duration.
        /// </summary>
        /// <param name="recipe">Recipe ID</param>
        /// <param name="step">Step number</param>
        /// <param name="duration">Step duration</param>
        /// <returns>Result of the command</returns>
        public virtual int GetRecipeStepDuration(byte recipe, byte step, ref int duration)
        {
            var commData = new AEBusCmdData((byte)DeviceCommandsSG.CmdGetSetRecipe);

            commData.WriteByte(recipe);
            commData.WriteByte(1);
            commData.WriteByte(step);
            commData.WriteByte(1); // Step Dur

            var result = Comm.Execute(commData, true);
            if (result != AEResult.eOK) return result;

            duration = BitConverter.ToInt32(commData.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Gets the recipe step setpoint.
        /// </summary>
        /// <param name="recipe">Recipe ID</param>
        /// <param name="step">Step number</param>
        /// <param name="setpoint">Setpoint</param>
        /// <returns>Result of the command</returns>
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, ref int setpoint)
        {
            var commData = new AEBusCmdData((byte)DeviceCommandsSG.CmdGetSetRecipe);

            commData.WriteByte(recipe);
            commData.WriteByte(1);
            commData.WriteByte(step);
            commData.WriteByte(2); // Step Setpoint

            var result = Comm.Execute(commData, true);
            if (result != AEResult.eOK) return result;

            setpoint = BitConverter.ToInt32(commData.ReceivedData, 0);

            return result;
        }
        /// <summary>
        /// Gets the recipe step setpoint.
        /// </summary>
        /// <param name="recipe">Recipe ID</param>
        /// <param name="step">Step number</param>
        /// <param name="state">=0 - state0, >0 - state1</param>
        /// <param name="setpoint">Setpoint</param>
        /// <returns>Result of the command</returns>
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, int state, ref int setpoint)
        {
            var commData = new AEBusCmdData((byte)DeviceCommandsSG.CmdGetSetRecipe);

            commData.WriteByte(recipe);
            
            //Dual Pulsing
            if (state == 0) commData.WriteByte(2);//No Pulse
            else commData.WriteByte(1);

            commData.WriteByte(step);
            commData.WriteByte(2); // Step Setpoint

            var result = Comm.Execute(commData, true);
            if (result != AEResult.eOK) return result;

            setpoint = BitConverter.ToInt32(commData.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Gets the recipe step ramp mode.
        /// </summary>
        /// <param name="recipe">Recipe ID</param>
        /// <param name="step">Step number</param>
        /// <param name="rampMode">Ramp Mode</param>
        /// <returns>Result of the command</returns>
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, ref int rampMode)
        {
            var commData = new AEBusCmdData((byte)DeviceCommandsSG.CmdGetSetRecipe);

            commData.WriteByte(recipe);
            commData.WriteByte(1);
            commData.WriteByte(step);
            commData.WriteByte(3); // Ramp Mode

            var result = Comm.Execute(commData, true);
            if (result != AEResult.eOK) return result;

            rampMode = BitConverter.ToInt32(commData.ReceivedData, 0);

            return result;
        }
        /// <summary>
        /// Gets the recipe step ramp mode.
        /// </summary>
        /// <param name="recipe">Recipe ID</param>
        /// <param name="step">Step number</param>
        /// <param name="state">=0 - state0, >0 - state1</param>
        /// <param name="rampMode">Ramp Mode</param>
        /// <returns>Result of the command</returns>
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, int state, ref int rampMode)
        {
            var commData = new AEBusCmdData((byte)DeviceCommandsSG.CmdGetSetRecipe);

            commData.WriteByte(recipe);
            //Dual Pulsing
            if (state == 0) commData.WriteByte(2);//No Pulse
            else commData.WriteByte(1);

            commData.WriteByte(step);
            commData.WriteByte(3); // Ramp Mode

            var result = Comm.Execute(commData, true);
            if (result != AEResult.eOK) return result;

            rampMode = BitConverter.ToInt32(commData.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Gets the recipe step ramp rate.
        /// </summary>
        /// <param name="recipe">Recipe ID</param>
        /// <param name="step">Step number</param>
        /// <param name="rampRate">Ramp Rate</param>
        /// <returns>Result of the command</returns>
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, ref int rampRate)
        {
            var commData = new AEBusCmdData((byte)DeviceCommandsSG.CmdGetSetRecipe);

            commData.WriteByte(recipe);
            commData.WriteByte(1);
            commData.WriteByte(step);
            commData.WriteByte(4); // Ramp Rate

            var result = Comm.Execute(commData, true);
            if (result != AEResult.eOK) return result;

            rampRate = BitConverter.ToInt32(commData.ReceivedData, 0);

            return result;
        }
        /// <summary>
        /// Gets the recipe step ramp rate.
        /// </summary>
        /// <param name="recipe">Recipe ID</param>
        /// <param name="step">Step number</param>
        /// <param name="state">=0 - state0, >0 - state1</param>
        /// <param name="rampRate">Ramp Rate</param>
        /// <returns>Result of the command</returns>
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, int state, ref int rampRate)
        {
            var commData = new AEBusCmdData((byte)DeviceCommandsSG.CmdGetSetRecipe);

            commData.WriteByte(recipe);

            //Dual Pulsing
            if (state == 0) commData.WriteByte(2);//No Pulse
            else commData.WriteByte(1);

            commData.WriteByte(step);
            commData.WriteByte(4); // Ramp Rate

            var result = Comm.Execute(commData, true);
            if (result != AEResult.eOK) return result;

            rampRate = BitConverter.ToInt32(commData.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Gets the recipe step frequency mode.
        /// </summary>
        /// <param name="recipe">Recipe ID</param>
        /// <param name="step">Step number</param>
        /// <param name="freqMode">Freq Mode</param>
        /// <returns>Result of the command</returns>
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, ref int freqMode)
        {
            var commData = new AEBusCmdData((byte)DeviceCommandsSG.CmdGetSetRecipe);

            commData.WriteByte(recipe);
            commData.WriteByte(1);
            commData.WriteByte(step);
            commData.WriteByte(5); // Freq Mode

            var result = Comm.Execute(commData, true);
            if (result != AEResult.eOK) return result;

            freqMode = BitConverter.ToInt32(commData.ReceivedData, 0);

            return result;
        }
        /// <summary>
        /// Gets the recipe step frequency mode.
        /// </summary>
        /// <param name="recipe">Recipe ID</param>
        /// <param name="step">Step number</param>
        /// <param name="state">=0 - state0, >0 - state1</param>
        /// <param name="freqMode">Freq Mode</param>
        /// <returns>Result of the command</returns>
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, int state, ref int freqMode)
        {
            var commData = new AEBusCmdData((byte)DeviceCommandsSG.CmdGetSetRecipe);

            commData.WriteByte(recipe);

            //Dual Pulsing
            if (state == 0) commData.WriteByte(2);//No Pulse
            else commData.WriteByte(1);

            commData.WriteByte(step);
            commData.WriteByte(5); // Freq Mode

            var result = Comm.Execute(commData, true);
            if (result != AEResult.eOK) return result;

            freqMode = BitConverter.ToInt32(commData.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Gets the recipe step frequency.
        /// </summary>
        /// <param name="recipe">Recipe ID</param>
        /// <param name="step">Step number</param>
        /// <param name="frequency">Frequency</param>
        /// <returns>Result of the command</returns>
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, ref int frequency)
        {
            var commData = new AEBusCmdData((byte)DeviceCommandsSG.CmdGetSetRecipe);

            commData.WriteByte(recipe);
            commData.WriteByte(1);
            commData.WriteByte(step);
            commData.WriteByte(6); // Freq

            var result = Comm.Execute(commData, true);
            if (result != AEResult.eOK) return result;

            frequency = BitConverter.ToInt32(commData.ReceivedData, 0);

            return result;
        }
        /// <summary>
        /// Gets the recipe step frequency.
        /// </summary>
        /// <param name="recipe">Recipe ID</param>
        /// <param name="step">Step number</param>
        /// <param name="state">=0 - state0, >0 - state1</param>
        /// <param name="frequency">Frequency</param>
        /// <returns>Result of the command</returns>
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, int state, ref int frequency)
        {
            var commData = new AEBusCmdData((byte)DeviceCommandsSG.CmdGetSetRecipe);

            commData.WriteByte(recipe);

            //Dual Pulsing
            if (state == 0) commData.WriteByte(2);//No Pulse
            else commData.WriteByte(1);

            commData.WriteByte(step);
            commData.WriteByte(6); // Freq

            var result = Comm.Execute(commData, true);
            if (result != AEResult.eOK) return result;

            frequency = BitConverter.ToInt32(commData.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Gets the active recipe.
        /// </summary>
        /// <param name="recipe">Active recipe</param>
        /// <returns>Result of the command</returns>
        public virtual int GetActiveRecipe(ref byte recipe)
        {
            var commData = new AEBusCmdData((byte)DeviceCommandsSG.CmdStartStopRecipe);

            // The start/stop recipe command with selector 1 is a query, not a start or stop. Only
            // the first byte of its reply is read here.
            commData.WriteByte(1); // Get active recipe

            var result = Comm.Execute(commData, true);
            if (result != AEResult.eOK) return result;

            recipe = commData.ReceivedData[0];

            return result;
        }

        /// <summary>
        /// Gets the status of the currently running recipe.
        /// </summary>
        /// <param name="activeRecipe">Active recipe</param>
        /// <param name="recipeIteration">Recipe Iteration</param>
        /// <param name="recipeStep">Recipe Step</param>
        /// <param name="statusFlags">Status flags</param>
        /// <returns>Result of the command</returns>
        public virtual int GetRecipeStatus(out byte activeRecipe, out UInt16 recipeIteration, out byte recipeStep, out byte statusFlags)
        {
            // The out parameters are zeroed first because C# requires every out value to be
            // assigned on all paths, including the early return when the bus call fails.
            activeRecipe = 0; recipeIteration = 0; recipeStep = 0; statusFlags = 0;

            var commData = new AEBusCmdData((byte)DeviceCommandsSG.CmdStartStopRecipe);

            commData.WriteByte(1); // Get active recipe

            var result = Comm.Execute(commData, true);
            if (result != AEResult.eOK) return result;

            activeRecipe = commData.ReceivedData[0];
            // The iteration count is two bytes starting at offset 1, not at an aligned offset.
            // BitConverter uses the host byte order, which is little-endian on Windows x86/x64, so
            // bytes 0x05 0x01 read as 0x0105 = 261.
            recipeIteration = BitConverter.ToUInt16(commData.ReceivedData, 1);
            recipeStep = commData.ReceivedData[3];
            statusFlags = commData.ReceivedData[4];

            return result;
        }
        #endregion

        #region VFP.Forms.EEPROM.IEEPROM
        /// <summary>
        /// Gets the EEPROM memory.
        /// </summary>
        /// <param name="moduleID">EEPROM module ID</param>
        /// <param name="blockOffset">EEPROM offset</param>
        /// <param name="data">EEPROM data</param>
        /// <returns>Result of the command</returns>
        public virtual int GetEEPROM(byte moduleID, byte blockOffset, ref byte[] data)
        {
            // Every EEPROM read copies exactly this many bytes, whatever length the device
            // reports. If the reply is shorter than 248 bytes, Array.Copy throws ArgumentException
            // instead of returning a result code.
            const int SPIEEPROMBlockSize = 248;
            var commData = new AEBusCmdData((byte)DeviceCommandsSG.CmdRdWrEEPROM);

            commData.WriteByte(moduleID);
            commData.WriteByte(blockOffset);
            // The third byte selects the read operation of the shared read/write EEPROM command,
            // so changing it changes the command's meaning.
            commData.WriteByte(3);

            var result = Comm.Execute(commData, true);
            if (result != AEResult.eOK) return result;

            data = new byte[SPIEEPROMBlockSize];
            Array.Copy(commData.ReceivedData, data, SPIEEPROMBlockSize);

            return result;
        }
        #endregion


        #region VFP.Forms.Main.Info.IProcessStatus
        /// <summary>
        /// Gets the loop control mode.
        /// </summary>
        /// <param name="mode">Loop Control mode</param>
        /// <returns>Result of the operation</returns>
        public virtual int GetLoopControlMode(ref UInt16 mode)
        {
            var commData = new AEBusCmdData((byte)DeviceCommandsSG.StatusPowerFrequencyMode);

            // The payload is the command code itself, repeated as the single argument byte. The
            // device receives the same value twice: once as the command and once as data.
            commData.WriteByte((byte)DeviceCommandsSG.StatusPowerFrequencyMode);

            var result = Comm.Execute(commData, true);
            if (result != AEResult.eOK) return result;

            mode = BitConverter.ToUInt16(commData.ReceivedData, 0);

            return result;
        }
        #endregion
        #region VFP.Forms.Main.Info.IUnitInfo

        /// <summary>
        /// Gets the pulse frequency.
        /// </summary>
        /// <param name="freq">Pulse frequency</param>
        /// <returns>Result of the operation</returns>
        public virtual int GetPulseFrequency(out UInt32 freq)
        {
            // The out value is zeroed so callers see 0 whenever the bus call fails.
            freq = 0;

            // No argument bytes are written, so the command code alone identifies the request.
            var commData = new AEBusCmdData((byte)DeviceCommandsSG.StatusPulseFrequency);

            var result = Comm.Execute(commData, true);
            if (result != AEResult.eOK) return result;

            // The pulse frequency is an unsigned 32-bit value at offset 0 in host byte order.
            freq = BitConverter.ToUInt32(commData.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Gets the pulse duty cycle.
        /// </summary>
        /// <param name="dutyCycle">Duty Cycle</param>
        /// <returns>Result of the operation</returns>
        public virtual int GetPulseDutyCycle(out UInt16 dutyCycle)
        {
            // The out value is zeroed so callers see 0 whenever the bus call fails.
            dutyCycle = 0;

            var commData = new AEBusCmdData((byte)DeviceCommandsSG.StatusPulseDutyCycle);

            var result = Comm.Execute(commData, true);
            if (result != AEResult.eOK) return result;

            // The duty cycle is an unsigned 16-bit value at offset 0.
            dutyCycle = BitConverter.ToUInt16(commData.ReceivedData, 0);

            return result;
        }
        #endregion

        #region VFP.Forms.Main.Info.IUnitInfo
        /// <summary>
        /// Gets the Motherboard FPGA firmware revision number.
        /// </summary>
        /// <param name="revisionNum">FPGA firmware revision number</param>
        /// <returns>Result of the operation</returns>
        public virtual int GetMotherboardFPGAFirmwareRevisionNumber(ref string revisionNum)
        {
            var commData = new AEBusCmdData((byte)DeviceCommandsSG.CmdGetVersionInfo);

            // The selector picks which revision string the version command returns. 1 is the
            // motherboard FPGA, and 4 through 18 cover the other boards and configuration files.
            commData.WriteByte(1);

            var result = Comm.Execute(commData, true);

            if (result != AEResult.eOK) return result;

            // The whole reply is decoded with the system's ANSI code page, and surrounding
            // whitespace is trimmed. A reply with no data yields an empty string.
            revisionNum = Encoding.Default.GetString(commData.ReceivedData, 0, commData.ReceivedDataLength).Trim();

            return result;
        }

        /// <summary>
        /// Gets the Coldfire bootloader revision number.
        /// </summary>
        /// <param name="revisionNum">Coldfire bootloader revision number</param>
        /// <returns>Result of the operation</returns>
        public virtual int GetColdfireBootloaderRevisionNumber(ref string revisionNum)
        {
            var commData = new AEBusCmdData((byte)DeviceCommandsSG.CmdGetVersionInfo);

            // Selector 4 returns the Coldfire bootloader revision.
            commData.WriteByte(4);

            var result = Comm.Execute(commData, true);

            if (result != AEResult.eOK) return result;

            revisionNum = Encoding.Default.GetString(commData.ReceivedData, 0, commData.ReceivedDataLength).Trim().Trim();

            return result;
        }

        /// <summary>
        /// Gets the Coldfire FPGA revision number.
        /// </summary>
        /// <param name="revisionNum">Coldfire FPGA revision number</param>
        /// <returns>Result of the operation</returns>
        public virtual int GetColdfireFPGARevisionNumber(ref string revisionNum)
        {
            var commData = new AEBusCmdData((byte)DeviceCommandsSG.CmdGetVersionInfo);

            // Selector 5 returns the Coldfire FPGA revision.
            commData.WriteByte(5);

            var result = Comm.Execute(commData, true);

            if (result != AEResult.eOK) return result;

            revisionNum = Encoding.Default.GetString(commData.ReceivedData, 0, commData.ReceivedDataLength).Trim();

            return result;
        }

        /// <summary>
        /// Gets the commcard application revision number.
        /// </summary>
        /// <param name="revisionNum">commcard app revision number</param>
        /// <returns>Result of the operation</returns>
        public virtual int GetCommCardAppRevisionNumber(ref string revisionNum)
        {
            var commData = new AEBusCmdData((byte)DeviceCommandsSG.CmdGetVersionInfo);

            // Selector 6 returns the commcard application revision.
            commData.WriteByte(6);

            var result = Comm.Execute(commData, true);
            if (result != AEResult.eOK) return result;

            revisionNum = Encoding.Default.GetString(commData.ReceivedData, 0, commData.ReceivedDataLength).Trim();

            return result;
        }

        /// <summary>
        /// Gets the commcard bootloader revision number.
        /// </summary>
        /// <param name="revisionNum">commcard bootloader revision number</param>
        /// <returns>Result of the operation</returns>
        public virtual int GetCommCardBootloaderRevisionNumber(ref string revisionNum)
        {
            var commData = new AEBusCmdData((byte)DeviceCommandsSG.CmdGetVersionInfo);

            // Selector 7 returns the commcard bootloader revision.
            commData.WriteByte(7);

            var result = Comm.Execute(commData, true);
            if (result != AEResult.eOK) return result;

            revisionNum = Encoding.Default.GetString(commData.ReceivedData, 0, commData.ReceivedDataLength).Trim();

            return result;
        }

        /// <summary>
        /// Gets the commcard FPGA revision number.
        /// </summary>
        /// <param name="revisionNum">commcard FPGA revision number</param>
        /// <returns>Result of the operation</returns>
        public virtual int GetCommCardFPGARevisionNumber(ref string revisionNum)
        {
            var commData = new AEBusCmdData((byte)DeviceCommandsSG.CmdGetVersionInfo);

            // Selector 8 returns the commcard FPGA revision.
            commData.WriteByte(8);

            var result = Comm.Execute(commData, true);
            if (result != AEResult.eOK) return result;

            revisionNum = Encoding.Default.GetString(commData.ReceivedData, 0, commData.ReceivedDataLength).Trim();

            return result;
        }

        /// <summary>
        /// Gets the DC section control main FPGA revision number.
        /// </summary>
        /// <param name="revisionNum">revision number</param>
        /// <returns>Result of the operation</returns>
        public virtual int GetDCControlMainFPGARevisionNumber(ref string revisionNum)
        {
            var commData = new AEBusCmdData((byte)DeviceCommandsSG.CmdGetVersionInfo);

            // Selectors 9, 10 and 11 return the DC section main, boost and buck FPGA revisions.
            commData.WriteByte(9);

            var result = Comm.Execute(commData, true);
            if (result != AEResult.eOK) return result;

            revisionNum = Encoding.Default.GetString(commData.ReceivedData, 0, commData.ReceivedDataLength).Trim();

            return result;
        }

        /// <summary>
        /// Gets the DC section control boost FPGA  revision number.
        /// </summary>
        /// <param name="revisionNum">revision number</param>
        /// <returns>Result of the operation</returns>
        public virtual int GetDCControlBoostFPGARevisionNumber(ref string revisionNum)
        {
            var commData = new AEBusCmdData((byte)DeviceCommandsSG.CmdGetVersionInfo);

            commData.WriteByte(10);

            var result = Comm.Execute(commData, true);
            if (result != AEResult.eOK) return result;

            revisionNum = Encoding.Default.GetString(commData.ReceivedData, 0, commData.ReceivedDataLength).Trim();

            return result;
        }

        /// <summary>
        /// Gets the DC section control buck FPGA  revision number.
        /// </summary>
        /// <param name="revisionNum">revision number</param>
        /// <returns>Result of the operation</returns>
        public virtual int GetDCControlBuckFPGARevisionNumber(ref string revisionNum)
        {
            var commData = new AEBusCmdData((byte)DeviceCommandsSG.CmdGetVersionInfo);

            commData.WriteByte(11);

            var result = Comm.Execute(commData, true);
            if (result != AEResult.eOK) return result;

            revisionNum = Encoding.Default.GetString(commData.ReceivedData, 0, commData.ReceivedDataLength).Trim();

            return result;
        }

        /// <summary>
        /// Gets the RF Control FPGA  revision number.
        /// </summary>
        /// <param name="revisionNum">RF FPGA revision number</param>
        /// <returns>Result of the operation</returns>
        public virtual int GetRFControlFPGARevisionNumber(ref string revisionNum)
        {
            var commData = new AEBusCmdData((byte)DeviceCommandsSG.CmdGetVersionInfo);

            // Selector 12 returns the RF control FPGA revision.
            commData.WriteByte(12);

            var result = Comm.Execute(commData, true);
            if (result != AEResult.eOK) return result;

            revisionNum = Encoding.Default.GetString(commData.ReceivedData, 0, commData.ReceivedDataLength).Trim();

            return result;
        }

        /// <summary>
        /// Gets the Front Panel Application revision number.
        /// </summary>
        /// <param name="revisionNum">revision number</param>
        /// <returns>Result of the operation</returns>
        public virtual int GetFrontPanelApplicationRevisionNumber(ref string revisionNum)
        {
            var commData = new AEBusCmdData((byte)DeviceCommandsSG.CmdGetVersionInfo);

            // Selectors 13 and 14 return the front panel application and bootloader revisions.
            commData.WriteByte(13);

            var result = Comm.Execute(commData, true);
            if (result != AEResult.eOK) return result;

            revisionNum = Encoding.Default.GetString(commData.ReceivedData, 0, commData.ReceivedDataLength).Trim();

            return result;
        }

        /// <summary>
        /// Gets the Front Panel Bootloader revision number.
        /// </summary>
        /// <param name="revisionNum">revision number</param>
        /// <returns>Result of the operation</returns>
        public virtual int GetFrontPanelBootloaderRevisionNumber(ref string revisionNum)
        {
            var commData = new AEBusCmdData((byte)DeviceCommandsSG.CmdGetVersionInfo);

            commData.WriteByte(14);

            var result = Comm.Execute(commData, true);
            if (result != AEResult.eOK) return result;

            revisionNum = Encoding.Default.GetString(commData.ReceivedData, 0, commData.ReceivedDataLength).Trim();

            return result;
        }

        /// <summary>
        /// Gets the generator config file 1 revision number.
        /// </summary>
        /// <param name="revisionNum">revision number</param>
        /// <returns>Result of the operation</returns>
        public virtual int GetConfigFile1RevisionNumber(ref string revisionNum)
        {
            var commData = new AEBusCmdData((byte)DeviceCommandsSG.CmdGetVersionInfo);

            // Selectors 15 through 18 return the two generator config file revisions and then the
            // two commcard config file revisions.
            commData.WriteByte(15);

            var result = Comm.Execute(commData, true);
            if (result != AEResult.eOK) return result;

            revisionNum = Encoding.Default.GetString(commData.ReceivedData, 0, commData.ReceivedDataLength).Trim();

            return result;
        }

        /// <summary>
        /// Gets the generator config file 2 revision number.
        /// </summary>
        /// <param name="revisionNum">revision number</param>
        /// <returns>Result of the operation</returns>
        public virtual int GetConfigFile2RevisionNumber(ref string revisionNum)
        {
            var commData = new AEBusCmdData((byte)DeviceCommandsSG.CmdGetVersionInfo);

            commData.WriteByte(16);

            var result = Comm.Execute(commData, true);
            if (result != AEResult.eOK) return result;

            revisionNum = Encoding.Default.GetString(commData.ReceivedData, 0, commData.ReceivedDataLength).Trim();

            return result;
        }

        /// <summary>
        /// Gets the generator commcard config file 1 revision number.
        /// </summary>
        /// <param name="revisionNum">revision number</param>
        /// <returns>Result of the operation</returns>
        public virtual int GetComCardConfig1RevisionNum(ref string revisionNum)
        {
            var commData = new AEBusCmdData((byte)DeviceCommandsSG.CmdGetVersionInfo);

            commData.WriteByte(17);

            var result = Comm.Execute(commData, true);
            if (result != AEResult.eOK) return result;

            revisionNum = Encoding.Default.GetString(commData.ReceivedData, 0, commData.ReceivedDataLength).Trim();

            return result;
        }

        /// <summary>
        /// Gets the generator commcard config file 2 revision number.
        /// </summary>
        /// <param name="revisionNum">revision number</param>
        /// <returns>Result of the operation</returns>
        public virtual int GetComCardConfig2RevisionNum(ref string revisionNum)
        {
            var commData = new AEBusCmdData((byte)DeviceCommandsSG.CmdGetVersionInfo);

            commData.WriteByte(18);

            var result = Comm.Execute(commData, true);
            if (result != AEResult.eOK) return result;

            revisionNum = Encoding.Default.GetString(commData.ReceivedData, 0, commData.ReceivedDataLength).Trim();

            return result;
        }

        #endregion
        #region VFP.Forms.Configuration.ArcManagement.IArcStatus
        /// <summary>
        /// Gets the ARC events per run.
        /// </summary>
        /// <param name="events">Events per run</param>
        /// <returns>Operation result</returns>
        public virtual int GetArcEventsPerRun(out UInt32 events)
        {
            // The out value is zeroed so callers see 0 whenever the bus call fails.
            events = 0;
            var commData = new AEBusCmdData((byte)DeviceCommandsSG.CmdGetArcSetStatus);

            // Selector 1 asks for arc events per run, and selector 2 asks for arc events per
            // second. Both replies are an unsigned 32-bit count at offset 0.
            commData.WriteByte(1);

            var result = Comm.Execute(commData, true);
            if (result != AEResult.eOK) return result;

            // The count is read in host byte order, so bytes 0x03 0x00 0x00 0x00 give 3 events.
            events = BitConverter.ToUInt32(commData.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Gets the ARC events per second.
        /// </summary>
        /// <param name="events">Events per second</param>
        /// <returns>Operation result</returns>
        public virtual int GetArcEventsPerSecond(out UInt32 events)
        {
            // The out value is zeroed so callers see 0 whenever the bus call fails.
            events = 0;
            var commData = new AEBusCmdData((byte)DeviceCommandsSG.CmdGetArcSetStatus);

            commData.WriteByte(2);

            var result = Comm.Execute(commData, true);
            if (result != AEResult.eOK) return result;

            events = BitConverter.ToUInt32(commData.ReceivedData, 0);

            return result;
        }
        #endregion
    }
}
