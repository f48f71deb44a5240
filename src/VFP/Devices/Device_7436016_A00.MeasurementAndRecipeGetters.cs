/*
 * Reads pulsing limits, raw DAC and SPI ADC data, I/Q measurement words, latch bytes and recipe
 * fields from the generator, with one bus command per call. Each method builds an AEBusCmdData for
 * a command number, appends selector bytes or shorts that pick the item, sends it through
 * Comm.Execute, and decodes ReceivedData only when that call returns zero. A nonzero code is
 * returned to the caller unchanged. The methods share no state besides Comm, and none depends on
 * another having run first. Getters with out parameters zero them before sending, so a failed call
 * yields 0 or false; getters with ref parameters leave the caller's value as it was.
 */
using AECommLibrary;
using System;

using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;
using VFP.Forms.Main;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.FastDAQ;
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;

namespace VFP.Devices {
    internal partial class Device_7436016_A00 : AEDevice, IPowerOnOff, IControlMode, IRegulationModeMultiLevelPulsing, IRegulationMode, ISetpointDualLevelPulsing, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelDecoupledMinMaxPulsing, IGammaThresholdModeMultiLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, ISweepAutoFrequency, IFrequencySkip, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IFrequencyTuningMaxTimeMLP, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, ITuningDelayEvent, IModelBasedMultiLevelPulsingSecondState, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays, ISweepParametersMultiLevelPulsing, IPulsingCapabilities, IPulseWarningFaultStatus, IMeasuredPulsingParametersOutputDelaysFormat2, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPowerEdgeRampingDualPulsingOffState, IFrequencyEdgeRampingDualPulsing, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, ISerialPort, INetwork, IDeviceConfig, IEditRecipeDualPulsingFinalOutputFreqDutyDefault, IEditRecipeDualPulsingFinalOutputFreqDuty, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, IRecipeOperation, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, ICexControl, IRealTimeClock, IReflectedPowerTimer, IAutoStabilityExtended, IAutoStability, IDualPulsingParamConsolidated, IWatchdog, IIMDControl, IPINReadOnly, IPINEdit, ITemporaryPINEdit, IExtendedTemporaryPINEdit, IExtendedPINEdit, IExtendedPINReadOnly, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, ILEDPanel, IACLine3Phase, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditor32BitDLP, IZynqRegisterSection, IControlLoopGainZenteno, IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter, IThermistorDCRFColdplateHeatedAmbientCombiner, IAirFlowCFM, IThermistorDeltaTemperature, IThermistorResistanceCorrection, IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInputUnsignedGain, IUserCardDCBiasInputUnsignedGain, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IEEPROMDigitalSignature, IEEPROM, ILogging, ISmithChart, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IMonitor, IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, ICustomerInternalDataLogging, ISweepLogWithPSync, ISweepLog, ITuningLogDualPulsing, ITuningLog, IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ, IResetStatistics, IAutoRun, IConfigFile, IEasyButtonConfigFile, IEasyButton

    {
        // Reads a 32-bit value with command 172. State 0 sends selector 19, and any other state
        // (1, 2, or -1 alike) sends 9, so only zero is special. Because time is ref, a failed call
        // leaves the caller's previous value in place.
        public virtual int GetSlaveMaxOnTime(int state, ref uint time) {
            AEBusCmdData msg = new AEBusCmdData(172);
            if (state == 0) {
                msg.WriteShort(19);
            } else {
                msg.WriteShort(9);
            }
            // The return code is the only error signal these getters check, so ReceivedData is
            // read only after Execute reports zero.
            int retVal = Comm.Execute(msg, true);
            if (retVal != 0) {
                return retVal;
            }
            // Decodes the first four reply bytes as an unsigned 32-bit value in BitConverter's
            // host byte order.
            time = BitConverter.ToUInt32(msg.ReceivedData, 0);
            return retVal;
        }
        // The out parameter is zeroed before sending so it has a defined value on every path,
        // including early returns on a nonzero code. Selector 10 under command 172.
        public virtual int GetPulseSyncOutputMode(out ushort mode) {
            mode = 0;
            AEBusCmdData msg = new AEBusCmdData(172);
            msg.WriteShort(10);
            int retVal = Comm.Execute(msg, true);
            if (retVal != 0) {
                return retVal;
            }
            // The reply's first two bytes give the mode as an unsigned 16-bit value.
            mode = BitConverter.ToUInt16(msg.ReceivedData, 0);
            return retVal;
        }
        // Selector 11 under command 172 returns a 32-bit cycle value; cycle is ref, so it is not
        // touched when the call fails.
        public virtual int GetPulseSlaveDutyCycle(ref uint cycle) {
            AEBusCmdData msg = new AEBusCmdData(172);
            msg.WriteShort(11);
            int retVal = Comm.Execute(msg, true);
            if (retVal != 0) {
                return retVal;
            }
            cycle = BitConverter.ToUInt32(msg.ReceivedData, 0);
            return retVal;
        }
        // State 0 sends selector 13 and any other state sends 12, so a state of 1 and a state of 5
        // read the same delay.
        public virtual int GetPulseSyncDelay(int state, ref uint delay) {
            AEBusCmdData msg = new AEBusCmdData(172);
            if (state == 0) {
                msg.WriteShort(13);
            } else {
                msg.WriteUShort(12);
            }
            int retVal = Comm.Execute(msg, true);
            if (retVal != 0) {
                return retVal;
            }
            // The 32-bit delay is taken from reply offset 0 only after a zero return code.
            delay = BitConverter.ToUInt32(msg.ReceivedData, 0);
            return retVal;
        }
        // Selectors 14 and 15 under command 172 read the lower and upper pulsing-frequency bounds
        // as 32-bit values. A failed read reports 0 through the out parameter, so callers that
        // build a range from these two should check both return codes before using the values.
        public virtual int GetMinimumPulsingFrequency(out uint frequency) {
            frequency = 0;
            AEBusCmdData msg = new AEBusCmdData(172);
            msg.WriteShort(14);
            int retVal = Comm.Execute(msg, true);
            if (retVal != 0) {
                return retVal;
            }
            frequency = BitConverter.ToUInt32(msg.ReceivedData, 0);
            return retVal;
        }
        // Upper-bound counterpart of the previous getter, selector 15; on failure the out value is
        // 0, not a previous reading.
        public virtual int GetMaximumPulsingFrequency(out uint frequency) {
            frequency = 0;
            AEBusCmdData msg = new AEBusCmdData(172);
            msg.WriteShort(15);
            int retVal = Comm.Execute(msg, true);
            if (retVal != 0) {
                return retVal;
            }
            frequency = BitConverter.ToUInt32(msg.ReceivedData, 0);
            return retVal;
        }
        // Selectors 16 and 17 read the duty-cycle bounds as 16-bit values rather than the 32-bit
        // width used for the frequency bounds.
        public virtual int GetMinimumDutyCycle(out ushort dutyCycle) {
            dutyCycle = 0;
            AEBusCmdData msg = new AEBusCmdData(172);
            msg.WriteShort(16);
            int retVal = Comm.Execute(msg, true);
            if (retVal != 0) {
                return retVal;
            }
            dutyCycle = BitConverter.ToUInt16(msg.ReceivedData, 0);
            return retVal;
        }
        // Selector 17, decoded from the first two reply bytes; zero on any failure.
        public virtual int GetMaximumDutyCycle(out ushort dutyCycle) {
            dutyCycle = 0;
            AEBusCmdData msg = new AEBusCmdData(172);
            msg.WriteShort(17);
            int retVal = Comm.Execute(msg, true);
            if (retVal != 0) {
                return retVal;
            }
            dutyCycle = BitConverter.ToUInt16(msg.ReceivedData, 0);
            return retVal;
        }
        // Selector 18 under command 172 returns a 16-bit timeout; timeout is ref and stays
        // unchanged on failure.
        public virtual int GetPulseSyncInputFaultTimeout(ref ushort timeout) {
            AEBusCmdData msg = new AEBusCmdData(172);
            msg.WriteShort(18);
            int retVal = Comm.Execute(msg, true);
            if (retVal != 0) {
                return retVal;
            }
            timeout = BitConverter.ToUInt16(msg.ReceivedData, 0);
            return retVal;
        }
        // Command 173 is sent with no selector bytes, so the command number alone selects the
        // value; the reply's first two bytes hold it.
        public virtual int GetPowerDissipation(ref ushort dissipation) {
            AEBusCmdData msg = new AEBusCmdData(173);
            int retVal = Comm.Execute(msg, true);
            if (retVal != 0) {
                return retVal;
            }
            dissipation = BitConverter.ToUInt16(msg.ReceivedData, 0);
            return retVal;
        }
        // Command 174 carries the device byte first and the channel byte second; swapping them
        // addresses a different DAC. The reply's first two bytes give the 16-bit state.
        public virtual int GetDACState(byte device, byte channel, ref ushort value) {
            AEBusCmdData msg = new AEBusCmdData(174);
            msg.WriteByte(device);
            msg.WriteByte(channel);
            int retVal = Comm.Execute(msg, true);
            if (retVal != 0) {
                return retVal;
            }
            value = BitConverter.ToUInt16(msg.ReceivedData, 0);
            return retVal;
        }
        // Command 180 with selector 0 returns a latch byte, taken from the first reply byte
        // without any BitConverter decoding.
        public virtual int GetUserCardInputLatchData(ref byte data) {
            AEBusCmdData msg = new AEBusCmdData(180);
            msg.WriteByte(0);
            int retVal = Comm.Execute(msg, true);
            if (retVal != 0) {
                return retVal;
            }
            data = msg.ReceivedData[0];
            return retVal;
        }
        // Command 181 is shared by the SPI ADC getters, which differ only in the selector byte (0
        // here, then 2, 3, 4 and 5). The reply length varies, so the full ReceivedDataLength bytes
        // are copied into a freshly allocated array.
        public virtual int GetSPIMotherboardOnboardADCData(ref byte[] data) {
            AEBusCmdData msg = new AEBusCmdData(181);
            msg.WriteByte(0);
            int retVal = Comm.Execute(msg, true);
            if (retVal != 0) {
                return retVal;
            }
            // A new array replaces the caller's reference instead of filling it, so an array the
            // caller passed in is not modified; a zero-length reply yields an empty array rather
            // than null. On failure the caller's reference is left as it was.
            data = new byte[msg.ReceivedDataLength];
            Array.Copy(msg.ReceivedData, data, data.Length);
            return retVal;
        }
        // Same raw-copy pattern as the other command 181 getters, with selector 2.
        public virtual int GetSPIUserCardADCData(ref byte[] data) {
            AEBusCmdData msg = new AEBusCmdData(181);
            msg.WriteByte(2);
            int retVal = Comm.Execute(msg, true);
            if (retVal != 0) {
                return retVal;
            }
            data = new byte[msg.ReceivedDataLength];
            Array.Copy(msg.ReceivedData, data, data.Length);
            return retVal;
        }
        // Selector 3 under command 181; the reply is copied whole into a new array.
        public virtual int GetSPIDCSectionADC2Data(ref byte[] data) {
            AEBusCmdData msg = new AEBusCmdData(181);
            msg.WriteByte(3);
            int retVal = Comm.Execute(msg, true);
            if (retVal != 0) {
                return retVal;
            }
            data = new byte[msg.ReceivedDataLength];
            Array.Copy(msg.ReceivedData, data, data.Length);
            return retVal;
        }
        // Selector 4 under command 181; the reply is copied whole into a new array.
        public virtual int GetSPIDCSectionADC1Data(ref byte[] data) {
            AEBusCmdData msg = new AEBusCmdData(181);
            msg.WriteByte(4);
            int retVal = Comm.Execute(msg, true);
            if (retVal != 0) {
                return retVal;
            }
            data = new byte[msg.ReceivedDataLength];
            Array.Copy(msg.ReceivedData, data, data.Length);
            return retVal;
        }
        // Selector 5 under command 181; on a nonzero code data keeps the caller's earlier
        // reference.
        public virtual int GetSPIRFCBoardADCData(ref byte[] data) {
            AEBusCmdData msg = new AEBusCmdData(181);
            msg.WriteByte(5);
            int retVal = Comm.Execute(msg, true);
            if (retVal != 0) {
                return retVal;
            }
            data = new byte[msg.ReceivedDataLength];
            Array.Copy(msg.ReceivedData, data, data.Length);
            return retVal;
        }
        // Command 182 returns four signed 32-bit values; the selector byte picks the form (0 here,
        // 1 and 2 in the next two getters). All three share the same 16-byte reply layout.
        public virtual int GetUncorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI) {
            AEBusCmdData msg = new AEBusCmdData(182);
            msg.WriteByte(0);
            int retVal = Comm.Execute(msg, true);
            if (retVal != 0) {
                return retVal;
            }
            reflectedQ = BitConverter.ToInt32(msg.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(msg.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(msg.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(msg.ReceivedData, 12);
            return retVal;
        }
        // Selector 1 under command 182, decoded with the same offsets as the uncorrected read.
        public virtual int GetCorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI) {
            AEBusCmdData msg = new AEBusCmdData(182);
            msg.WriteByte(1);
            int retVal = Comm.Execute(msg, true);
            if (retVal != 0) {
                return retVal;
            }
            // All four outputs are ref and are assigned only after a zero return, so a failure
            // leaves every one of them unchanged.
            reflectedQ = BitConverter.ToInt32(msg.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(msg.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(msg.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(msg.ReceivedData, 12);
            return retVal;
        }
        // Selector 2 under command 182; same four-value layout and same failure behaviour as the
        // two voltage reads.
        public virtual int GetCorrectedPowerMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI) {
            AEBusCmdData msg = new AEBusCmdData(182);
            msg.WriteByte(2);
            int retVal = Comm.Execute(msg, true);
            if (retVal != 0) {
                return retVal;
            }
            reflectedQ = BitConverter.ToInt32(msg.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(msg.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(msg.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(msg.ReceivedData, 12);
            return retVal;
        }
        // Command 183 serves two latches: selector 0 reads this one and selector 1 reads the LED
        // panel state. Each returns the first reply byte.
        public virtual int GetUserCardOutputLatchData(ref byte data) {
            AEBusCmdData msg = new AEBusCmdData(183);
            msg.WriteByte(0);
            int retVal = Comm.Execute(msg, true);
            if (retVal != 0) {
                return retVal;
            }
            data = msg.ReceivedData[0];
            return retVal;
        }
        // Selector 1 under command 183; data is ref and keeps its value when the call fails.
        public virtual int GetLEDPanelOutputLatchState(ref byte data) {
            AEBusCmdData msg = new AEBusCmdData(183);
            msg.WriteByte(1);
            int retVal = Comm.Execute(msg, true);
            if (retVal != 0) {
                return retVal;
            }
            data = msg.ReceivedData[0];
            return retVal;
        }
        // Command 188 addresses recipe data with four bytes: recipe number, section, step index
        // and field id. Recipe-level fields use section 0 with step 0; field 0 here returns the
        // step count as a signed 32-bit value.
        public virtual int GetRecipeNumSteps(byte recipe, ref int steps) {
            AEBusCmdData msg = new AEBusCmdData(188);
            msg.WriteByte(recipe);
            msg.WriteByte(0);
            msg.WriteByte(0);
            msg.WriteByte(0);
            int retVal = Comm.Execute(msg, true);
            if (retVal != 0) {
                return retVal;
            }
            steps = BitConverter.ToInt32(msg.ReceivedData, 0);
            return retVal;
        }
        // Recipe-level field 1 (section 0, step 0) returns the iteration count.
        public virtual int GetRecipeNumIterations(byte recipe, ref int iterations) {
            AEBusCmdData msg = new AEBusCmdData(188);
            msg.WriteByte(recipe);
            msg.WriteByte(0);
            msg.WriteByte(0);
            msg.WriteByte(1);
            int retVal = Comm.Execute(msg, true);
            if (retVal != 0) {
                return retVal;
            }
            iterations = BitConverter.ToInt32(msg.ReceivedData, 0);
            return retVal;
        }
        // Recipe-level field 2 returns the final output state as a signed 32-bit value.
        public virtual int GetRecipeFinalOutputState(byte recipe, ref int outputState) {
            AEBusCmdData msg = new AEBusCmdData(188);
            msg.WriteByte(recipe);
            msg.WriteByte(0);
            msg.WriteByte(0);
            msg.WriteByte(2);
            int retVal = Comm.Execute(msg, true);
            if (retVal != 0) {
                return retVal;
            }
            outputState = BitConverter.ToInt32(msg.ReceivedData, 0);
            return retVal;
        }
        // Recipe-level field 3; isDefault starts false so a failed read reports false.
        public virtual int GetRecipeIsDefaultParams(byte recipe, out bool isDefault) {
            isDefault = false;
            AEBusCmdData msg = new AEBusCmdData(188);
            msg.WriteByte(recipe);
            msg.WriteByte(0);
            msg.WriteByte(0);
            msg.WriteByte(3);
            int retVal = Comm.Execute(msg, true);
            if (retVal != 0) {
                return retVal;
            }
            // Only a reply value of exactly 1 maps to true; 0, 2 or any other value gives false.
            isDefault = BitConverter.ToInt32(msg.ReceivedData, 0) == 1;
            return retVal;
        }
        // Step-level reads use section 1 and put the step index in the third byte; field 0 returns
        // the step type. For recipe 2, step 4 the frame is 2, 1, 4, 0.
        public virtual int GetRecipeStepType(byte recipe, byte step, ref int stepType) {
            AEBusCmdData msg = new AEBusCmdData(188);
            msg.WriteByte(recipe);
            msg.WriteByte(1);
            msg.WriteByte(step);
            msg.WriteByte(0);
            int retVal = Comm.Execute(msg, true);
            if (retVal != 0) {
                return retVal;
            }
            stepType = BitConverter.ToInt32(msg.ReceivedData, 0);
            return retVal;
        }
        // Step field 1, decoded as a signed 32-bit duration.
        public virtual int GetRecipeStepDuration(byte recipe, byte step, ref int duration) {
            AEBusCmdData msg = new AEBusCmdData(188);
            msg.WriteByte(recipe);
            msg.WriteByte(1);
            msg.WriteByte(step);
            msg.WriteByte(1);
            int retVal = Comm.Execute(msg, true);
            if (retVal != 0) {
                return retVal;
            }
            duration = BitConverter.ToInt32(msg.ReceivedData, 0);
            return retVal;
        }
        // Step field 2 with section fixed at 1. This matches the state overload below when called
        // with any nonzero state.
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, ref int setpoint) {
            AEBusCmdData msg = new AEBusCmdData(188);
            msg.WriteByte(recipe);
            msg.WriteByte(1);
            msg.WriteByte(step);
            msg.WriteByte(2);
            int retVal = Comm.Execute(msg, true);
            if (retVal != 0) {
                return retVal;
            }
            setpoint = BitConverter.ToInt32(msg.ReceivedData, 0);
            return retVal;
        }
        // State 0 selects section 2, and any other state selects section 1, the same section the
        // three-argument overload always uses. For recipe 3, step 5, state 0 the frame is 3, 2, 5,
        // 2; with state 1 it becomes 3, 1, 5, 2.
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, int state, ref int setpoint) {
            AEBusCmdData msg = new AEBusCmdData(188);
            msg.WriteByte(recipe);
            if (state == 0) {
                msg.WriteByte(2);
            } else {
                msg.WriteByte(1);
            }
            msg.WriteByte(step);
            msg.WriteByte(2);
            int retVal = Comm.Execute(msg, true);
            if (retVal != 0) {
                return retVal;
            }
            setpoint = BitConverter.ToInt32(msg.ReceivedData, 0);
            return retVal;
        }
        // Step field 3 read in section 1.
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, ref int rampMode) {
            AEBusCmdData msg = new AEBusCmdData(188);
            msg.WriteByte(recipe);
            msg.WriteByte(1);
            msg.WriteByte(step);
            msg.WriteByte(3);
            int retVal = Comm.Execute(msg, true);
            if (retVal != 0) {
                return retVal;
            }
            rampMode = BitConverter.ToInt32(msg.ReceivedData, 0);
            return retVal;
        }
        // Same state-to-section mapping as the setpoint overload (0 gives 2, otherwise 1), with
        // field 3.
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, int state, ref int rampMode) {
            AEBusCmdData msg = new AEBusCmdData(188);
            msg.WriteByte(recipe);
            if (state == 0) {
                msg.WriteByte(2);
            } else {
                msg.WriteByte(1);
            }
            msg.WriteByte(step);
            msg.WriteByte(3);
            int retVal = Comm.Execute(msg, true);
            if (retVal != 0) {
                return retVal;
            }
            rampMode = BitConverter.ToInt32(msg.ReceivedData, 0);
            return retVal;
        }
        // Step field 4 read in section 1.
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, ref int rampRate) {
            AEBusCmdData msg = new AEBusCmdData(188);
            msg.WriteByte(recipe);
            msg.WriteByte(1);
            msg.WriteByte(step);
            msg.WriteByte(4);
            int retVal = Comm.Execute(msg, true);
            if (retVal != 0) {
                return retVal;
            }
            rampRate = BitConverter.ToInt32(msg.ReceivedData, 0);
            return retVal;
        }
        // State 0 reads field 4 from section 2; any other state reads it from section 1.
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, int state, ref int rampRate) {
            AEBusCmdData msg = new AEBusCmdData(188);
            msg.WriteByte(recipe);
            if (state == 0) {
                msg.WriteByte(2);
            } else {
                msg.WriteByte(1);
            }
            msg.WriteByte(step);
            msg.WriteByte(4);
            int retVal = Comm.Execute(msg, true);
            if (retVal != 0) {
                return retVal;
            }
            rampRate = BitConverter.ToInt32(msg.ReceivedData, 0);
            return retVal;
        }
        // Step field 5 read in section 1.
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, ref int freqMode) {
            AEBusCmdData msg = new AEBusCmdData(188);
            msg.WriteByte(recipe);
            msg.WriteByte(1);
            msg.WriteByte(step);
            msg.WriteByte(5);
            int retVal = Comm.Execute(msg, true);
            if (retVal != 0) {
                return retVal;
            }
            freqMode = BitConverter.ToInt32(msg.ReceivedData, 0);
            return retVal;
        }
        // State 0 reads field 5 from section 2; any other state reads it from section 1.
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, int state, ref int freqMode) {
            AEBusCmdData msg = new AEBusCmdData(188);
            msg.WriteByte(recipe);
            if (state == 0) {
                msg.WriteByte(2);
            } else {
                msg.WriteByte(1);
            }
            msg.WriteByte(step);
            msg.WriteByte(5);
            int retVal = Comm.Execute(msg, true);
            if (retVal != 0) {
                return retVal;
            }
            freqMode = BitConverter.ToInt32(msg.ReceivedData, 0);
            return retVal;
        }
        // Step field 6 read in section 1.
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, ref int frequency) {
            AEBusCmdData msg = new AEBusCmdData(188);
            msg.WriteByte(recipe);
            msg.WriteByte(1);
            msg.WriteByte(step);
            msg.WriteByte(6);
            int retVal = Comm.Execute(msg, true);
            if (retVal != 0) {
                return retVal;
            }
            frequency = BitConverter.ToInt32(msg.ReceivedData, 0);
            return retVal;
        }
        // State 0 reads field 6 from section 2; any other state reads it from section 1. For
        // recipe 1, step 0, state 0 the frame is 1, 2, 0, 6.
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, int state, ref int frequency) {
            AEBusCmdData msg = new AEBusCmdData(188);
            msg.WriteByte(recipe);
            if (state == 0) {
                msg.WriteByte(2);
            } else {
                msg.WriteByte(1);
            }
            msg.WriteByte(step);
            msg.WriteByte(6);
            int retVal = Comm.Execute(msg, true);
            if (retVal != 0) {
                return retVal;
            }
            frequency = BitConverter.ToInt32(msg.ReceivedData, 0);
            return retVal;
        }
        // Step field 9 read in section 1 only; there is no state overload, so only section 1 can
        // be read.
        public virtual int GetRecipeStepPulseFrequency(byte recipe, byte step, ref int frequency) {
            AEBusCmdData msg = new AEBusCmdData(188);
            msg.WriteByte(recipe);
            msg.WriteByte(1);
            msg.WriteByte(step);
            msg.WriteByte(9);
            int retVal = Comm.Execute(msg, true);
            if (retVal != 0) {
                return retVal;
            }
            frequency = BitConverter.ToInt32(msg.ReceivedData, 0);
            return retVal;
        }
        // Step field 10 read in section 1 only, decoded as a signed 32-bit value.
        public virtual int GetRecipeStepPulseDutyCycle(byte recipe, byte step, ref int dutyCycle) {
            AEBusCmdData msg = new AEBusCmdData(188);
            msg.WriteByte(recipe);
            msg.WriteByte(1);
            msg.WriteByte(step);
            msg.WriteByte(10);
            int retVal = Comm.Execute(msg, true);
            if (retVal != 0) {
                return retVal;
            }
            dutyCycle = BitConverter.ToInt32(msg.ReceivedData, 0);
            return retVal;
        }
        // Command 189 with selector 2 returns a packed six-byte status. All five outputs are
        // zeroed first, so a failed call reports zeros rather than stale values.
        public virtual int GetRecipeStatus(out byte activeRecipe, out ushort recipeIteration, out byte recipeStep, out byte statusFlags, out byte recipeOperation) {
            activeRecipe = 0;
            recipeIteration = 0;
            recipeStep = 0;
            statusFlags = 0;
            recipeOperation = 0;
            AEBusCmdData msg = new AEBusCmdData(189);
            msg.WriteByte(2);
            int retVal = Comm.Execute(msg, true);
            if (retVal != 0) {
                return retVal;
            }
            activeRecipe = msg.ReceivedData[0];
            // The iteration count spans bytes 1 and 2, read from an odd offset; BitConverter reads
            // from any start index, so no alignment is needed.
            recipeIteration = BitConverter.ToUInt16(msg.ReceivedData, 1);
            // The step, flags and operation bytes follow at offsets 3, 4 and 5, after the two-byte
            // iteration field.
            recipeStep = msg.ReceivedData[3];
            statusFlags = msg.ReceivedData[4];
            recipeOperation = msg.ReceivedData[5];
            return retVal;
        }
        // Selector 1 under command 189 returns only the active recipe number, the same value that
        // occupies byte 0 of the full status reply. recipe is ref and stays unchanged on failure.
        public virtual int GetActiveRecipe(ref byte recipe) {
            AEBusCmdData msg = new AEBusCmdData(189);
            msg.WriteByte(1);
            int retVal = Comm.Execute(msg, true);
            if (retVal != 0) {
                return retVal;
            }
            recipe = msg.ReceivedData[0];
            return retVal;
        }
    }
}
