/*
 * Reads pulsing limits, low-level test readings, recipe contents and status, EEPROM blocks and the
 * loop control mode from the connected unit. Every method builds one AEBusCmdData request from a
 * command code, and in most cases one or more selector bytes, then passes it once to Comm.Execute.
 * On a zero result, the method decodes fixed offsets of ReceivedData into its output parameters;
 * on any nonzero result, it returns that code at once. The methods keep no state of their own
 * beyond the shared Comm, so they can be called in any order. Parameters declared out are preset
 * to zero, while ref parameters keep the caller's value when a call fails.
 */
using System;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Forms.Main;
using VFP.Forms.Configuration;
using VFP.Forms.Technical;
using VFP.Forms.Logging;
using VFP.Forms.Statistics;
using VFP.Forms.Monitor;
using VFP.Forms.SmithChart;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.EasyButton;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.AutoRun;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;

namespace VFP.Devices
{
    internal partial class Device_7434741_A00 : AEDevice, 
        IPowerOnOff,
        IControlMode,
        IRegulationModeMultiLevelPulsing,
        IRegulationMode,
        ISetpointDualLevelPulsing,
        ISetpoint,
        IPowerReadoutSingleDualPulsing,
        IFrequencyReadoutSingleDualPulsing,
        IExternalReadbackBias,
        IUnitInfo,
        IFenneRo,
        IProcessStatus,
        IGeneratorReadings,
        IFaultsWarnings,
        IBasicViewDualPulsing,
        IBasicViewStandard,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic,
        ITuningParametersDualLevelDecoupledMinMaxPulsing,
        IGammaThresholdModeMultiLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep,
        IFrequencyStepGain,
        ISweepAutoFrequency,
        IFrequencySkip,
        IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing,
        IFrequencyTuningMaxTimeMLP,
        IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning,
        IFastIgnition,
        ITuningDelayEvent,
        IModelBasedMultiLevelPulsingSecondState,
        IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingAE,
        IPulsingMode, 
        IPulsingParametersTenthsSimultaneousSend,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulsingRamp,
        IPulseMeasurementDelays,
        ISweepParametersMultiLevelPulsing,
        IPulsingCapabilities,
        IPulseWarningFaultStatus,
        IMeasuredPulsingParametersOutputDelaysFormat2,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold,
        IPowerEdgeRampingDualPulsingOffState,
        IFrequencyEdgeRampingDualPulsing,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryMode,
        IArcConfigurationReflectedPowerThreshold,
        IArcConfiguration, 
        IArcStatus,
        ISerialPort,
        INetwork,
        IDeviceConfig,
        IEditRecipeDualPulsingFinalOutputFreqDutyDefault,
        IEditRecipeDualPulsingFinalOutputFreqDuty,
        IEditRecipeDualPulsingFinalOutput,
        IEditRecipeDualPulsing,
        IEditRecipe,
        IRecipeOperation,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IUserCardConfiguration,
        ICexControl,
        IRealTimeClock,
        IReflectedPowerTimer,
        IAutoStabilityExtended,
        IAutoStability,
        IDualPulsingParamConsolidated,
        IWatchdog,
        IIMDControl,
        IPINReadOnly,
        IPINEdit,
        ITemporaryPINEdit,
        IExtendedTemporaryPINEdit,
        IExtendedPINEdit,
        IExtendedPINReadOnly,
        IPerformanceMonitorStatistics,
        IFanOperation4,
        IFanSpeed4SingleCommand,
        IFanSmokeDetector2,
        ILEDPanel,
        IACLine3Phase,
        IDCVoltageOffsetCalibration,
        IDCCurrentOffsetCalibration,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        ILoopOperationRFBiasSecondary,
        ILoopOperationRFBiasDrive,
        IDACSlider, 
        IMotherboardOnboardADC,
        IUserCardADC,
        IDCSectionADC2,
        IDCSectionADC1,
        IRFCBoardADCControl,
        IMeasurementData,
        IMeasurementCorrectionFactors,
        IMaskedFaultsNVSetState,
        IMaskedFaultsNV,
        IRegisterEditorDualPulsing,
        IDCSectionFPGA,
        IControlLoopGainZenteno,
        IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter,
        IThermistorDCRFColdplateHeatedAmbientCombiner,
        IAirFlowCFM,
        IThermistorDeltaTemperature,
        IThermistorResistanceCorrection,
        IUserCardBase,
        IOutputLatchData,
        IInputLatchData,
        IUserCardSetpointInputUnsignedGain,
        IUserCardDCBiasInputUnsignedGain,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,
        IEEPROMDigitalSignature,
        IEEPROM,
        ILogging,
        ISmithChart,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IMonitor,
        IDataLogging,
        IInternalLoggingWithStatus,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        ICustomerInternalDataLogging,
        ISweepLogWithPSync,
        ISweepLog,
        ITuningLog,
        IFastDAQThresholdTriggersDebug,
        IFastDAQThresholdTriggers,
        IFastDAQ,
        IResetStatistics,
        IAutoRun,
        IConfigFile,
        IEasyButtonConfigFile,
        IEasyButton
    {
        // Sends the TEST command with the pulse slave duty cycle subcommand and reads the first
        // four reply bytes as an unsigned 32-bit value in host byte order. Because cycle is ref, a
        // nonzero result leaves the caller's value as it was, so callers must check the return
        // code before using cycle.
        public virtual int GetPulseSlaveDutyCycle(ref uint cycle)
        {
            var cmd = new AEBusCmdData((byte)VFPCommands.TEST);
            cmd.WriteShort((short) VFPTestSubCmds.PULSE_SLAVE_DUTY_CYCLE);

            // Zero is the only result treated as success here, and the reply buffer is read only
            // after this check; the same early return appears in every getter below.
            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            // BitConverter.ToUInt32 throws if fewer than four bytes follow offset 0, so a short
            // reply shows up as an exception rather than as a returned error code.
            cycle = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return result; 
        }

        // The subcommand depends on state: 0 asks for the off-to-on sync delay, and every other
        // value (1, 2 or -1 alike) asks for the on-to-off delay. In both cases the first four
        // reply bytes become delay.
        public virtual int GetPulseSyncDelay(int state, ref uint delay)
        {
            var cmd = new AEBusCmdData((byte)VFPCommands.TEST);
            if (state == 0)
            {
                cmd.WriteShort((short)VFPTestSubCmds.PULSE_SYNC_OFF_TO_ON_DELAY);
            }
            else
            {
                cmd.WriteUShort((ushort)VFPTestSubCmds.PULSE_SYNC_ON_TO_OFF_DELAY);
            }

            // Only the subcommand differs between the two branches; the request and the decode are
            // otherwise identical.
            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return result; 
        }

        // frequency is set to 0 before the request, so a failed call still gives the caller a
        // defined value of 0. On success, the first four reply bytes replace it. The maximum
        // frequency and duty cycle getters below follow the same pattern.
        public virtual int GetMinimumPulsingFrequency(out uint frequency)
        {
            frequency = 0;
            var cmd = new AEBusCmdData((byte)VFPCommands.TEST);
            cmd.WriteShort((short)VFPTestSubCmds.MIN_PULSING_FREQUENCY);
            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;
            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return result;
        }

        // Mirrors GetMinimumPulsingFrequency with the maximum subcommand. The two limits come from
        // separate requests, so a range built from both rests on two independent replies.
        public virtual int GetMaximumPulsingFrequency(out uint frequency)
        {
            frequency = 0;
            var cmd = new AEBusCmdData((byte)VFPCommands.TEST);
            cmd.WriteShort((short)VFPTestSubCmds.MAX_PULSING_FREQUENCY);
            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;
            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return result;
        }

        // Duty cycle limits are 16-bit: only the first two reply bytes are decoded, and any
        // further bytes in the reply are ignored.
        public virtual int GetMinimumDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;
            var cmd = new AEBusCmdData((byte)VFPCommands.TEST);
            cmd.WriteShort((short)VFPTestSubCmds.MIN_DUTY_CYCLE);
            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;
            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Same layout as the minimum. On failure dutyCycle stays 0, which cannot be told apart
        // from a real limit of 0 unless the return code is checked.
        public virtual int GetMaximumDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;
            var cmd = new AEBusCmdData((byte)VFPCommands.TEST);
            cmd.WriteShort((short)VFPTestSubCmds.MAX_DUTY_CYCLE);
            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;
            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Reads a 16-bit timeout from the first two reply bytes. Because timeout is ref, it keeps
        // the caller's value on failure, unlike the out-based limit getters above, which reset to
        // 0.
        public virtual int GetPulseSyncInputFaultTimeout(ref ushort timeout)
        {
            var cmd = new AEBusCmdData((byte)VFPCommands.TEST);
            cmd.WriteShort((short)VFPTestSubCmds.PULSE_SYNC_INPUT_FAULT_TIMEOUT);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            timeout = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        // Unlike the TEST queries above, this request has no payload: the command code alone
        // selects the reading. The first two reply bytes become dissipation.
        public virtual int GetPowerDissipation(ref ushort dissipation)
        {
            var cmd = new AEBusCmdData((byte)VFPCommands.TEST_2);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            dissipation = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result; 
        }

        // Sends device and then channel as single bytes after the command code, then takes a
        // 16-bit value from the start of the reply. Neither byte is checked here; whatever is
        // passed goes into the request as is.
        public virtual int GetDACState(byte device, byte channel, ref ushort value)
        {
            var cmd = new AEBusCmdData((byte)VFPCommands.TEST_EXT_DAC_STATE);
            cmd.WriteByte(device); //0 = user card, 1 = motherboard
            cmd.WriteByte(channel);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // The user card utility command with the input latch mode returns the latch as a single
        // byte; only ReceivedData[0] is read, whatever the reply length.
        public virtual int GetUserCardInputLatchData(ref byte data)
        {
            var cmd = new AEBusCmdData((byte)VFPCommands.TEST_USER_CARD_UTILITY);
            cmd.WriteByte((byte)VFP.Forms.Technical.UserCard.Panel.UserCardUtilityMode.INPUT_LATCH);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            data = cmd.ReceivedData[0];
            return result;
        }

        // The five SPI ADC getters share one command and differ only in the mode byte. The reply
        // length is not fixed: a new array sized to ReceivedDataLength is allocated and filled, so
        // data.Length follows the reply, and a zero-length reply yields an empty array. On failure
        // the caller's array reference is left untouched.
        public virtual int GetSPIMotherboardOnboardADCData(ref byte[] data)
        {
            var cmd = new AEBusCmdData((byte)VFPCommands.TEST_SPI_BUS_ADC_UTILITY);
            cmd.WriteByte((byte)VFP.Forms.Technical.SPIBusADCData.Panel.SPIOperationMode.MOTHERBOARD_ONBOARD);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            // Allocating a new array and copying into it means the caller holds its own buffer,
            // sized exactly to the reply rather than to ReceivedData's capacity.
            data = new byte[cmd.ReceivedDataLength];
            Array.Copy(cmd.ReceivedData, data, data.Length);
            return result;
        }

        // Same request and copy as the motherboard getter, with the user card mode byte selecting
        // which ADC is read.
        public virtual int GetSPIUserCardADCData(ref byte[] data)
        {
            var cmd = new AEBusCmdData((byte)VFPCommands.TEST_SPI_BUS_ADC_UTILITY);
            cmd.WriteByte((byte)VFP.Forms.Technical.SPIBusADCData.Panel.SPIOperationMode.USER_CARD);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            data = new byte[cmd.ReceivedDataLength];
            Array.Copy(cmd.ReceivedData, data, data.Length);
            return result;
        }

        // Same as the other SPI getters; the DC section ADC2 mode byte selects the source.
        public virtual int GetSPIDCSectionADC2Data(ref byte[] data)
        {
            var cmd = new AEBusCmdData((byte)VFPCommands.TEST_SPI_BUS_ADC_UTILITY);
            cmd.WriteByte((byte)VFP.Forms.Technical.SPIBusADCData.Panel.SPIOperationMode.DC_SECTION_ADC2);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            data = new byte[cmd.ReceivedDataLength];
            Array.Copy(cmd.ReceivedData, data, data.Length);
            return result;
        }

        // Same as the other SPI getters; the DC section ADC1 mode byte selects the source, and the
        // reply length again sets the array size.
        public virtual int GetSPIDCSectionADC1Data(ref byte[] data)
        {
            var cmd = new AEBusCmdData((byte)VFPCommands.TEST_SPI_BUS_ADC_UTILITY);
            cmd.WriteByte((byte)VFP.Forms.Technical.SPIBusADCData.Panel.SPIOperationMode.DC_SECTION_ADC1);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            data = new byte[cmd.ReceivedDataLength];
            Array.Copy(cmd.ReceivedData, data, data.Length);
            return result;
        }

        // Same as the other SPI getters; the RFC board mode byte selects the source.
        public virtual int GetSPIRFCBoardADCData(ref byte[] data)
        {
            var cmd = new AEBusCmdData((byte)VFPCommands.TEST_SPI_BUS_ADC_UTILITY);
            cmd.WriteByte((byte)VFP.Forms.Technical.SPIBusADCData.Panel.SPIOperationMode.RFC_BOARD);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            data = new byte[cmd.ReceivedDataLength];
            Array.Copy(cmd.ReceivedData, data, data.Length);
            return result;
        }

        public virtual int GetUncorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            var cmd = new AEBusCmdData((byte)VFPCommands.TEST_INTERNAL_MEASUREMENTS);
            cmd.WriteByte((byte)VFP.Forms.Technical.Measurement.Panel.InternalMeasurementsMode.UNCORRECTED_VOLTAGE);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            // The outputs are written one at a time. If the reply buffer holds fewer than 16
            // bytes, a later conversion throws after earlier outputs have already changed. For
            // example, with a 12-byte buffer, reflectedQ, reflectedI and forwardQ are set before
            // the read at offset 12 fails.
            reflectedQ = BitConverter.ToInt32(cmd.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(cmd.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(cmd.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(cmd.ReceivedData, 12);

            return result;
        }

        // Identical to the uncorrected voltage getter except for the corrected voltage mode byte;
        // the same 16-byte Q/I layout is decoded.
        public virtual int GetCorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            var cmd = new AEBusCmdData((byte)VFPCommands.TEST_INTERNAL_MEASUREMENTS);
            cmd.WriteByte((byte)VFP.Forms.Technical.Measurement.Panel.InternalMeasurementsMode.CORRECTED_VOLTAGE);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            reflectedQ = BitConverter.ToInt32(cmd.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(cmd.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(cmd.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(cmd.ReceivedData, 12);

            return result;
        }

        // Same request and 16-byte layout again, with the corrected power mode byte selecting the
        // data set.
        public virtual int GetCorrectedPowerMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            var cmd = new AEBusCmdData((byte)VFPCommands.TEST_INTERNAL_MEASUREMENTS);
            cmd.WriteByte((byte)VFP.Forms.Technical.Measurement.Panel.InternalMeasurementsMode.CORRECTED_POWER);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            reflectedQ = BitConverter.ToInt32(cmd.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(cmd.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(cmd.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(cmd.ReceivedData, 12);

            return result;
        }

        // Uses the output latch variant of the user card utility command, whose mode byte picks
        // which latch to read; this mode returns the user card output latch as one byte.
        public virtual int GetUserCardOutputLatchData(ref byte data)
        {
            var cmd = new AEBusCmdData((byte)VFPCommands.TEST_USER_CARD_UTILITY_OUTPUT_LATCH);
            cmd.WriteByte((byte)VFP.Forms.Technical.UserCard.Panel.UserCardUtilityOutputLatchMode.OUTPUT_LATCH);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            data = cmd.ReceivedData[0];
            return result;
        }

        // Shares the output latch command with GetUserCardOutputLatchData; only the mode byte
        // differs, selecting the LED panel latch state instead.
        public virtual int GetLEDPanelOutputLatchState(ref byte data)
        {
            var cmd = new AEBusCmdData((byte)VFPCommands.TEST_USER_CARD_UTILITY_OUTPUT_LATCH);
            cmd.WriteByte((byte)VFP.Forms.Technical.UserCard.Panel.UserCardUtilityOutputLatchMode.LED_PANEL);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            data = cmd.ReceivedData[0];
            return result;
        }

        // Every recipe query sends a four-byte request in a fixed order: recipe index, request
        // kind, step index, field selector. Recipe-level fields use NV_RECIPE with a step byte of
        // 0. The reply's first four bytes hold the value as a signed 32-bit integer in host byte
        // order.
        public virtual int GetRecipeNumSteps(byte recipe, ref int steps)
        {
            var cmd = new AEBusCmdData((byte)VFPCommands.CONTROL_LOOP_RECIPE);
            cmd.WriteByte(recipe);
            cmd.WriteByte((byte)VFP.Forms.Configuration.Recipe.Panel.RecipeRequestMessage.NV_RECIPE);
            cmd.WriteByte(0); // recipe number, not applicable
            cmd.WriteByte((byte)VFP.Forms.Configuration.Recipe.Panel.RecipeMessage.NUM_STEPS);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            steps = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return result;
        }

        // Same recipe-level request as GetRecipeNumSteps with the iteration count selector; the
        // recipe byte is passed through unchecked.
        public virtual int GetRecipeNumIterations(byte recipe, ref int iterations)
        {
            var cmd = new AEBusCmdData((byte)VFPCommands.CONTROL_LOOP_RECIPE);
            cmd.WriteByte(recipe);
            cmd.WriteByte((byte)VFP.Forms.Configuration.Recipe.Panel.RecipeRequestMessage.NV_RECIPE);
            cmd.WriteByte(0); // recipe number, not applicable
            cmd.WriteByte((byte)VFP.Forms.Configuration.Recipe.Panel.RecipeMessage.NUM_ITERATIONS);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            iterations = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return result;
        }

        // Same recipe-level request shape, selecting the final output state field. The raw integer
        // is returned without mapping it to any enum.
        public virtual int GetRecipeFinalOutputState(byte recipe, ref int outputState)
        {
            var cmd = new AEBusCmdData((byte)VFPCommands.CONTROL_LOOP_RECIPE);
            cmd.WriteByte(recipe);
            cmd.WriteByte((byte)VFP.Forms.Configuration.Recipe.Panel.RecipeRequestMessage.NV_RECIPE);
            cmd.WriteByte(0); // recipe number, not applicable
            cmd.WriteByte((byte)VFP.Forms.Configuration.Recipe.Panel.RecipeMessage.FINAL_OUTPUT_STATE);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            outputState = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return result;
        }

        // isDefault is cleared first, so a failed call reports false. On success the whole
        // four-byte value is compared: on a little-endian host, bytes 01 00 00 00 give true, while
        // 00 00 00 00, 02 00 00 00 or FF FF FF FF give false.
        public virtual int GetRecipeIsDefaultParams(byte recipe, out bool isDefault)
        {
            isDefault = false;

            var cmd = new AEBusCmdData((byte)VFPCommands.CONTROL_LOOP_RECIPE);
            cmd.WriteByte(recipe);
            cmd.WriteByte((byte)VFP.Forms.Configuration.Recipe.Panel.RecipeRequestMessage.NV_RECIPE);
            cmd.WriteByte(0); // recipe number, not applicable
            cmd.WriteByte((byte)VFP.Forms.Configuration.Recipe.Panel.RecipeMessage.IS_DEFAULT_PARAMS);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            isDefault = (BitConverter.ToInt32(cmd.ReceivedData, 0) == 1); // default only if it returned 1

            return result;
        }

        // Step-level fields switch the request kind to NV_STEP and put the step index in the third
        // byte; the step is not range checked here.
        public virtual int GetRecipeStepType(byte recipe, byte step, ref int stepType)
        {
            var cmd = new AEBusCmdData((byte)VFPCommands.CONTROL_LOOP_RECIPE);
            cmd.WriteByte(recipe);
            cmd.WriteByte((byte)VFP.Forms.Configuration.Recipe.Panel.RecipeRequestMessage.NV_STEP);
            cmd.WriteByte(step);
            cmd.WriteByte((byte)VFP.Forms.Configuration.Recipe.Panel.RecipeStepMessage.TYPE);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            stepType = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return result;
        }

        // Same step-level request with the duration selector; the value comes back as a signed
        // 32-bit integer.
        public virtual int GetRecipeStepDuration(byte recipe, byte step, ref int duration)
        {
            var cmd = new AEBusCmdData((byte)VFPCommands.CONTROL_LOOP_RECIPE);
            cmd.WriteByte(recipe);
            cmd.WriteByte((byte)VFP.Forms.Configuration.Recipe.Panel.RecipeRequestMessage.NV_STEP);
            cmd.WriteByte(step);
            cmd.WriteByte((byte)VFP.Forms.Configuration.Recipe.Panel.RecipeStepMessage.DURATION);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            duration = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return result;
        }

        // Step setpoint through NV_STEP, which is the same request the state overload below sends
        // for any nonzero state.
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, ref int setpoint)
        {
            var cmd = new AEBusCmdData((byte)VFPCommands.CONTROL_LOOP_RECIPE);
            cmd.WriteByte(recipe);
            cmd.WriteByte((byte)VFP.Forms.Configuration.Recipe.Panel.RecipeRequestMessage.NV_STEP);
            cmd.WriteByte(step);
            cmd.WriteByte((byte)VFP.Forms.Configuration.Recipe.Panel.RecipeStepMessage.SETPOINT);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            setpoint = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return result;
        }

        // The state overloads choose the request kind from state: 0 sends NV_STEP_2, and every
        // other value sends NV_STEP. State 1 therefore produces exactly the same request as the
        // overload without a state argument, and so does an out-of-range value such as 5. The rest
        // of the request and the decode match the single-state version.
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, int state, ref int setpoint)
        {
            var cmd = new AEBusCmdData((byte)VFPCommands.CONTROL_LOOP_RECIPE);
            cmd.WriteByte(recipe);

            if (state == 0) // state 0 = OFF state
            {
                cmd.WriteByte((byte)VFP.Forms.Configuration.Recipe.Panel.RecipeRequestMessage.NV_STEP_2);                
            }
            else // state 1 = ON state
            {
                cmd.WriteByte((byte)VFP.Forms.Configuration.Recipe.Panel.RecipeRequestMessage.NV_STEP);                
            }

            cmd.WriteByte(step);
            cmd.WriteByte((byte)VFP.Forms.Configuration.Recipe.Panel.RecipeStepMessage.SETPOINT);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            setpoint = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return result;
        }

        // Ramp mode for a step through NV_STEP, decoded as a signed 32-bit value from offset 0.
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, ref int rampMode)
        {
            var cmd = new AEBusCmdData((byte)VFPCommands.CONTROL_LOOP_RECIPE);
            cmd.WriteByte(recipe);
            cmd.WriteByte((byte)VFP.Forms.Configuration.Recipe.Panel.RecipeRequestMessage.NV_STEP);
            cmd.WriteByte(step);
            cmd.WriteByte((byte)VFP.Forms.Configuration.Recipe.Panel.RecipeStepMessage.RAMP_MODE);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            rampMode = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return result;
        }

        // Same state selection as the setpoint overload: 0 selects NV_STEP_2, and any other state
        // falls back to NV_STEP.
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, int state, ref int rampMode)
        {
            var cmd = new AEBusCmdData((byte)VFPCommands.CONTROL_LOOP_RECIPE);
            cmd.WriteByte(recipe);

            if (state == 0) // state 0 = OFF state
            {
                cmd.WriteByte((byte)VFP.Forms.Configuration.Recipe.Panel.RecipeRequestMessage.NV_STEP_2);
            }
            else // state 1 = ON state
            {
                cmd.WriteByte((byte)VFP.Forms.Configuration.Recipe.Panel.RecipeRequestMessage.NV_STEP);
            }

            cmd.WriteByte(step);
            cmd.WriteByte((byte)VFP.Forms.Configuration.Recipe.Panel.RecipeStepMessage.RAMP_MODE);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            rampMode = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return result;
        }

        // Ramp rate for a step through NV_STEP. No unit conversion is applied; the caller gets the
        // raw integer.
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, ref int rampRate)
        {
            var cmd = new AEBusCmdData((byte)VFPCommands.CONTROL_LOOP_RECIPE);
            cmd.WriteByte(recipe);
            cmd.WriteByte((byte)VFP.Forms.Configuration.Recipe.Panel.RecipeRequestMessage.NV_STEP);
            cmd.WriteByte(step);
            cmd.WriteByte((byte)VFP.Forms.Configuration.Recipe.Panel.RecipeStepMessage.RAMP_RATE);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            rampRate = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return result;
        }

        // State-aware ramp rate, following the same state-to-request-kind rule as the other
        // overloads.
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, int state, ref int rampRate)
        {
            var cmd = new AEBusCmdData((byte)VFPCommands.CONTROL_LOOP_RECIPE);
            cmd.WriteByte(recipe);

            if (state == 0) // state 0 = OFF state
            {
                cmd.WriteByte((byte)VFP.Forms.Configuration.Recipe.Panel.RecipeRequestMessage.NV_STEP_2);
            }
            else // state 1 = ON state
            {
                cmd.WriteByte((byte)VFP.Forms.Configuration.Recipe.Panel.RecipeRequestMessage.NV_STEP);
            }

            cmd.WriteByte(step);
            cmd.WriteByte((byte)VFP.Forms.Configuration.Recipe.Panel.RecipeStepMessage.RAMP_RATE);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            rampRate = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return result;
        }

        // Frequency mode for a step through NV_STEP, returned as the raw integer from the reply.
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, ref int freqMode)
        {
            var cmd = new AEBusCmdData((byte)VFPCommands.CONTROL_LOOP_RECIPE);
            cmd.WriteByte(recipe);
            cmd.WriteByte((byte)VFP.Forms.Configuration.Recipe.Panel.RecipeRequestMessage.NV_STEP);
            cmd.WriteByte(step);
            cmd.WriteByte((byte)VFP.Forms.Configuration.Recipe.Panel.RecipeStepMessage.FREQ_MODE);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            freqMode = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return result;
        }

        // State-aware frequency mode; as with the other overloads, only state 0 reaches NV_STEP_2.
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, int state, ref int freqMode)
        {
            var cmd = new AEBusCmdData((byte)VFPCommands.CONTROL_LOOP_RECIPE);
            cmd.WriteByte(recipe);

            if (state == 0) // state 0 = OFF state
            {
                cmd.WriteByte((byte)VFP.Forms.Configuration.Recipe.Panel.RecipeRequestMessage.NV_STEP_2);
            }
            else // state 1 = ON state
            {
                cmd.WriteByte((byte)VFP.Forms.Configuration.Recipe.Panel.RecipeRequestMessage.NV_STEP);
            }

            cmd.WriteByte(step);
            cmd.WriteByte((byte)VFP.Forms.Configuration.Recipe.Panel.RecipeStepMessage.FREQ_MODE);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            freqMode = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return result;
        }

        // Step frequency through NV_STEP, read from the first four reply bytes.
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, ref int frequency)
        {
            var cmd = new AEBusCmdData((byte)VFPCommands.CONTROL_LOOP_RECIPE);
            cmd.WriteByte(recipe);
            cmd.WriteByte((byte)VFP.Forms.Configuration.Recipe.Panel.RecipeRequestMessage.NV_STEP);
            cmd.WriteByte(step);
            cmd.WriteByte((byte)VFP.Forms.Configuration.Recipe.Panel.RecipeStepMessage.FREQUENCY);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            frequency = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return result;
        }

        // State-aware step frequency, with the same branch on state as the other overloads.
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, int state, ref int frequency)
        {
            var cmd = new AEBusCmdData((byte)VFPCommands.CONTROL_LOOP_RECIPE);
            cmd.WriteByte(recipe);

            if (state == 0) // state 0 = OFF state
            {
                cmd.WriteByte((byte)VFP.Forms.Configuration.Recipe.Panel.RecipeRequestMessage.NV_STEP_2);
            }
            else // state 1 = ON state
            {
                cmd.WriteByte((byte)VFP.Forms.Configuration.Recipe.Panel.RecipeRequestMessage.NV_STEP);
            }

            cmd.WriteByte(step);
            cmd.WriteByte((byte)VFP.Forms.Configuration.Recipe.Panel.RecipeStepMessage.FREQUENCY);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            frequency = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return result;
        }

        // Pulse frequency and pulse duty cycle have no state overload here and always use NV_STEP.
        public virtual int GetRecipeStepPulseFrequency(byte recipe, byte step, ref int frequency)
        {
            var cmd = new AEBusCmdData((byte)VFPCommands.CONTROL_LOOP_RECIPE);
            cmd.WriteByte(recipe);
            cmd.WriteByte((byte)VFP.Forms.Configuration.Recipe.Panel.RecipeRequestMessage.NV_STEP);
            cmd.WriteByte(step);
            cmd.WriteByte((byte)VFP.Forms.Configuration.Recipe.Panel.RecipeStepMessage.PULSE_FREQ);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            frequency = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return result;
        }

        // Pulse duty cycle for a step; it shares the request shape and the four-byte decode of the
        // pulse frequency getter.
        public virtual int GetRecipeStepPulseDutyCycle(byte recipe, byte step, ref int dutyCycle)
        {
            var cmd = new AEBusCmdData((byte)VFPCommands.CONTROL_LOOP_RECIPE);
            cmd.WriteByte(recipe);
            cmd.WriteByte((byte)VFP.Forms.Configuration.Recipe.Panel.RecipeRequestMessage.NV_STEP);
            cmd.WriteByte(step);
            cmd.WriteByte((byte)VFP.Forms.Configuration.Recipe.Panel.RecipeStepMessage.PULSE_DUTY_CYCLE);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            dutyCycle = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return result;
        }

        // A single RECIPE_REQUEST with the ALL selector returns a six-byte status block, so one
        // round trip gives all five fields. All outputs are zeroed first, so a failed call reports
        // zeros everywhere.
        public virtual int GetRecipeStatus(out byte activeRecipe, out ushort recipeIteration, out byte recipeStep, out byte statusFlags, out byte recipeOperation)
        {
            activeRecipe = 0;
            recipeIteration = 0;
            recipeStep = 0;
            statusFlags = 0;
            recipeOperation = 0;

            var cmd = new AEBusCmdData((byte)VFPCommands.RECIPE_REQUEST);
            cmd.WriteByte((byte)VFP.Forms.Configuration.Recipe.Panel.RecipeStatusMessage.ALL);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            // The fields are packed with no padding: offset 0 active recipe, offsets 1 and 2
            // iteration (16-bit, host order), offset 3 step, offset 4 flags, offset 5 operation.
            // The step's position at offset 3 depends on the iteration taking exactly two bytes.
            activeRecipe = cmd.ReceivedData[0]; // 1
            recipeIteration = BitConverter.ToUInt16(cmd.ReceivedData, 1); // 2
            recipeStep = cmd.ReceivedData[3]; // 1
            statusFlags = cmd.ReceivedData[4]; // 1 
            recipeOperation = cmd.ReceivedData[5]; // 1

            return result;
        }

        // The ACTIVE_RECIPE selector returns only the recipe byte, a smaller request than
        // GetRecipeStatus when only that field is needed. recipe keeps its previous value on
        // failure.
        public virtual int GetActiveRecipe(ref byte recipe)
        {
            var cmd = new AEBusCmdData((byte)VFPCommands.RECIPE_REQUEST);
            cmd.WriteByte((byte)VFP.Forms.Configuration.Recipe.Panel.RecipeStatusMessage.ACTIVE_RECIPE);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            recipe = cmd.ReceivedData[0]; // 1

            return result;
        }

        // Reads one EEPROM block by sending the module ID, the block offset and then the read mode
        // byte. The result is always a new 248-byte array whatever ReceivedDataLength reports:
        // Array.Copy throws ArgumentException if the ReceivedData array has fewer than 248
        // elements, and elements past 248 are not copied.
        public virtual int GetEEPROM(byte moduleID, byte blockOffset, ref byte[] data)
        {
            var cmd = new AEBusCmdData((byte)VFPCommands.EEPROM);
            cmd.WriteByte(moduleID);
            cmd.WriteByte(blockOffset);
            cmd.WriteByte((byte)VFP.Forms.EEPROM.Panel.MODE_READ);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            data = new byte[248];
            Array.Copy(cmd.ReceivedData, data, 248);

            return result;
        }

        // The control loop command with the get-mode selector returns a 16-bit mode in the first
        // two reply bytes; mode keeps its previous value when the call fails.
        public virtual int GetLoopControlMode(ref ushort mode)
        {
            var cmd = new AEBusCmdData((byte)VFPCommands.CONTROL_LOOP);
            cmd.WriteByte((byte)VFP.Forms.Technical.ControlLoop.Panel.ControlLoopMode.GET_LOOP_CONTROL_MODE);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }
    }
}
