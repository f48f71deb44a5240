/*
 * Reads settings, measurements, recipe contents and firmware revision strings from the generator,
 * sending one bus command per call and unpacking the reply. Each getter builds an AEBusCmdData
 * from a command byte and appends selector or index bytes that choose which item comes back. It
 * then runs the command through Comm.Execute, and on a non-OK status returns that status at once
 * without reading the reply. Only on success are values taken from ReceivedData, as single bytes,
 * 16- or 32-bit integers read by BitConverter in the host byte order, raw byte copies, or decoded
 * text. Getters with out parameters zero them first, so a failed call yields zeros, while ref
 * parameters keep the caller's value on failure; the methods share no state beyond Comm.
 */
using System;
using AECommLibrary;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;

namespace VFP.Devices
{
    partial class Device_7436007_A00 : AEDevice, IResetStatistics,
    IPowerOnOff, IControlMode, IRegulationMode, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias,
    IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, IBasicViewStandard,
    IFrequencyBasicAndRampTime, IFrequencyBasic, ITuningParameters, IGammaThreshold, IIgnitionMode, IFrequencyStep, IFrequencyStepGain, ISweepAutoFrequency, ISweepParameters, IFrequencySkip, IFrequencyTuningMode, IFrequencyTuningMaskTime, IFastIgnitionTuning, IFastIgnition,
    IPulsingMode, IPulsingParameters, ISyncDelaySinglePulsing, ISlaveSinglePulsing, IPulsingOutput, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IMeasuredPulsingParameters, IPulsingCapabilities, IPulseMeasurementDelays, IPulsingRamp,
    IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRamping, IAutoStabilityExtended, IAutoStability, IReflectedPowerTimer, IControlLoopGain, ISetpointChangeMaskTime, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, INetwork, IWatchdog,
    IPINReadOnly, IExtendedPINReadOnly, IAutoRun, IPINEdit, IExtendedPINEdit, IPerformanceMonitorStatistics, IFanOperation4,
    IFanSpeed, IFanSmokeDetector2, ILEDPanel, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider,
    IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditor32Bit, IDCSectionFPGA, IZynqRegisterSection,
    IThermistorDCRFColdplateHeatedAmbientDualInverter, IThermistorDCRFColdplateHeatedAmbient, IAirFlowCFM, IThermistorDeltaTemperature, IThermistorResistanceCorrection,
    IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
    IIMDControl, IRampingMemoryMode, ISerialPort, IRecipe, IEditRecipeFinalOutput, IEditRecipe, ICexControl, IUserReadbackFilterConfig, IUserCardLowScale, IRealTimeClock,
    IEEPROMDigitalSignature, IEEPROM, IConfigFile,
    IStatisticsDisplay, IStatisticsSamplePulseMaskAcquisitionPercentMode, IStatisticsSamplePulseMaskAcquisition, IStatisticsSamplePulseMask, IStatisticsSampleParams,
    ILogging, ISmithChart, IMonitor,
    IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, ISweepLog,
    IEasyButtonConfigFile, IEasyButton
    {
        // Sends command 172 with the 16-bit selector 0x0011 and reads the first two reply bytes as
        // an unsigned 16-bit duty cycle. GetPulseSyncInputFaultTimeout sends the same command with
        // selector 0x0012, so the selector alone decides which setting the reply holds.
        public virtual int GetMaximumDutyCycle(out ushort dutyCycle)
        {
            // Zeroed before the exchange because an out parameter must be assigned on every path,
            // including the early return when the command fails.
            dutyCycle = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)172);
            cmdData.WriteShort(0X0011);
            int status = (int)Status.OK;
            // Any status other than OK goes straight back to the caller, and ReceivedData is not
            // touched in that case, so a short or absent reply is never parsed.
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            dutyCycle = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return status;
        }

        // Same command and reply layout as GetMaximumDutyCycle but with selector 0x0012. Because
        // timeout is a ref parameter, it keeps whatever value the caller passed in if the command
        // fails.
        public virtual int GetPulseSyncInputFaultTimeout(ref ushort timeout)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)172);
            cmdData.WriteShort(0X0012);
            int status = (int)Status.OK;
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            timeout = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return status;
        }

        // Command 173 carries no parameter bytes, and the dissipation comes back as an unsigned
        // 16-bit value in the first two reply bytes.
        public virtual int GetPowerDissipation(ref ushort dissipation)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)173);
            int status = (int)Status.OK;
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            dissipation = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return status;
        }

        // Sends command 174 followed by the device byte and then the channel byte, in that order,
        // and returns the 16-bit DAC value from the start of the reply. Neither byte is
        // range-checked here, so an invalid pair can only show up as a non-OK status from
        // Comm.Execute.
        public virtual int GetDACState(byte device, byte channel, ref ushort value)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)174);
            cmdData.WriteByte(device);
            cmdData.WriteByte(channel);
            int status = (int)Status.OK;
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            value = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return status;
        }

        // Command 180 with selector 0 returns the user card input latch as one byte, taken from
        // ReceivedData[0].
        public virtual int GetUserCardInputLatchData(ref byte data)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)180);
            cmdData.WriteByte(0);
            int status = (int)Status.OK;
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            data = cmdData.ReceivedData[0];
            return status;
        }

        // Command 181 picks the SPI ADC source by its parameter byte. The getters here use 0 for
        // the motherboard onboard ADC, 2 for the user card, 3 for DC section ADC2, 4 for DC
        // section ADC1 and 5 for the RFC board, and all return the reply as raw bytes for the
        // caller to decode.
        public virtual int GetSPIMotherboardOnboardADCData(ref byte[] data)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)181);
            cmdData.WriteByte(0);
            int status = (int)Status.OK;
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            // The array is sized from ReceivedDataLength, not from ReceivedData.Length, so only
            // the bytes actually received are copied. A new array replaces the caller's reference
            // on success, and on failure the caller's array is left as it was.
            data = new byte[cmdData.ReceivedDataLength];
            Array.Copy(cmdData.ReceivedData, data, data.Length);
            return status;
        }

        // Same exchange and copy as GetSPIMotherboardOnboardADCData, with selector 2.
        public virtual int GetSPIUserCardADCData(ref byte[] data)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)181);
            cmdData.WriteByte(2);
            int status = (int)Status.OK;
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            data = new byte[cmdData.ReceivedDataLength];
            Array.Copy(cmdData.ReceivedData, data, data.Length);
            return status;
        }

        // Selector 3; ADC2 is read with a lower selector than ADC1, so the numeric order does not
        // follow the names.
        public virtual int GetSPIDCSectionADC2Data(ref byte[] data)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)181);
            cmdData.WriteByte(3);
            int status = (int)Status.OK;
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            data = new byte[cmdData.ReceivedDataLength];
            Array.Copy(cmdData.ReceivedData, data, data.Length);
            return status;
        }

        // Selector 4, otherwise identical to the other 181 getters.
        public virtual int GetSPIDCSectionADC1Data(ref byte[] data)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)181);
            cmdData.WriteByte(4);
            int status = (int)Status.OK;
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            data = new byte[cmdData.ReceivedDataLength];
            Array.Copy(cmdData.ReceivedData, data, data.Length);
            return status;
        }

        // Selector 5, otherwise identical to the other 181 getters.
        public virtual int GetSPIRFCBoardADCData(ref byte[] data)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)181);
            cmdData.WriteByte(5);
            int status = (int)Status.OK;
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            data = new byte[cmdData.ReceivedDataLength];
            Array.Copy(cmdData.ReceivedData, data, data.Length);
            return status;
        }

        // Command 182 with selector 0 returns four signed 32-bit values packed back to back. The
        // reply must hold at least 16 bytes, or BitConverter throws when it reads a later field.
        public virtual int GetUncorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)182);
            cmdData.WriteByte(0);
            int status = (int)Status.OK;
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            reflectedQ = BitConverter.ToInt32(cmdData.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(cmdData.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(cmdData.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(cmdData.ReceivedData, 12);
            return status;
        }

        // Identical reply layout to the uncorrected read and only the selector (1) differs, so any
        // change to the field order must be made in all three 182 getters together.
        public virtual int GetCorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)182);
            cmdData.WriteByte(1);
            int status = (int)Status.OK;
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            reflectedQ = BitConverter.ToInt32(cmdData.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(cmdData.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(cmdData.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(cmdData.ReceivedData, 12);
            return status;
        }

        // Selector 2 returns power rather than voltage data, yet the same four-field layout and
        // the same Q/I parameter names are used.
        public virtual int GetCorrectedPowerMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)182);
            cmdData.WriteByte(2);
            int status = (int)Status.OK;
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            reflectedQ = BitConverter.ToInt32(cmdData.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(cmdData.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(cmdData.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(cmdData.ReceivedData, 12);
            return status;
        }

        // Command 183 chooses an output latch by its parameter byte: 0 here for the user card and
        // 1 in GetLEDPanelOutputLatchState. Either reply is a single byte read from
        // ReceivedData[0].
        public virtual int GetUserCardOutputLatchData(ref byte data)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)183);
            cmdData.WriteByte(0);
            int status = (int)Status.OK;
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            data = cmdData.ReceivedData[0];
            return status;
        }

        // Same command as GetUserCardOutputLatchData with selector 1; data is left unchanged if
        // the command fails.
        public virtual int GetLEDPanelOutputLatchState(ref byte data)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)183);
            cmdData.WriteByte(1);
            int status = (int)Status.OK;
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            data = cmdData.ReceivedData[0];
            return status;
        }

        // Command 188 reads one recipe field addressed by four bytes: recipe number, scope (0 for
        // recipe-wide fields, 1 for per-step fields), step index and field index. Recipe-wide
        // reads send 0 as the step. Field 0 here returns the step count as a signed 32-bit value.
        public virtual int GetRecipeNumSteps(byte recipe, ref int steps)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)188);
            cmdData.WriteByte(recipe);
            // The scope byte and the unused step byte are both sent as 0 because in every 188
            // getter the field index sits in the fourth byte; dropping either byte would shift the
            // field index into the step position.
            cmdData.WriteByte(0);
            cmdData.WriteByte(0);
            cmdData.WriteByte(0);
            int status = (int)Status.OK;
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            steps = BitConverter.ToInt32(cmdData.ReceivedData, 0);
            return status;
        }

        // Recipe-wide field 1, the iteration count; the request for recipe 2 is 2, 0, 0, 1.
        public virtual int GetRecipeNumIterations(byte recipe, ref int iterations)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)188);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(0);
            cmdData.WriteByte(0);
            cmdData.WriteByte(1);
            int status = (int)Status.OK;
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            iterations = BitConverter.ToInt32(cmdData.ReceivedData, 0);
            return status;
        }

        // Recipe-wide field 2, the final output state, returned as a 32-bit integer like every
        // other recipe field.
        public virtual int GetRecipeFinalOutputState(byte recipe, ref int outputState)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)188);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(0);
            cmdData.WriteByte(0);
            cmdData.WriteByte(2);
            int status = (int)Status.OK;
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            outputState = BitConverter.ToInt32(cmdData.ReceivedData, 0);
            return status;
        }

        // Per-step reads use scope 1 and put the step number in the third byte; field 0 is the
        // step type. For example, GetRecipeStepType(3, 7, ...) sends 3, 1, 7, 0.
        public virtual int GetRecipeStepType(byte recipe, byte step, ref int stepType)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)188);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(0);
            int status = (int)Status.OK;
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            stepType = BitConverter.ToInt32(cmdData.ReceivedData, 0);
            return status;
        }

        // Per-step field 1, the step duration; no unit conversion is applied to the raw 32-bit
        // value.
        public virtual int GetRecipeStepDuration(byte recipe, byte step, ref int duration)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)188);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(1);
            int status = (int)Status.OK;
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            duration = BitConverter.ToInt32(cmdData.ReceivedData, 0);
            return status;
        }

        // Per-step field 2, the setpoint. For recipe 2 step 5 the request bytes are 2, 1, 5, 2,
        // and the first four reply bytes are returned unscaled.
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, ref int setpoint)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)188);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(2);
            int status = (int)Status.OK;
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            setpoint = BitConverter.ToInt32(cmdData.ReceivedData, 0);
            return status;
        }

        // Per-step field 3, the ramp mode, returned as a raw 32-bit code.
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, ref int rampMode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)188);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(3);
            int status = (int)Status.OK;
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            rampMode = BitConverter.ToInt32(cmdData.ReceivedData, 0);
            return status;
        }

        // Per-step field 4, the ramp rate, returned unscaled.
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, ref int rampRate)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)188);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(4);
            int status = (int)Status.OK;
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            rampRate = BitConverter.ToInt32(cmdData.ReceivedData, 0);
            return status;
        }

        // Per-step field 5, the frequency mode, returned as a raw 32-bit code.
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, ref int freqMode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)188);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(5);
            int status = (int)Status.OK;
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            freqMode = BitConverter.ToInt32(cmdData.ReceivedData, 0);
            return status;
        }

        // Per-step field 6, the step frequency; this is the highest field index the getters here
        // send.
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, ref int frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)188);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(6);
            int status = (int)Status.OK;
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            frequency = BitConverter.ToInt32(cmdData.ReceivedData, 0);
            return status;
        }

        // Command 189 with selector 1 returns a five-byte status record: byte 0 is the active
        // recipe, bytes 1 and 2 the iteration as unsigned 16-bit, byte 3 the current step and byte
        // 4 the status flags. All four outputs are zeroed first, so a failed call reports recipe
        // 0, iteration 0, step 0 and no flags.
        public virtual int GetRecipeStatus(out byte activeRecipe, out ushort recipeIteration, out byte recipeStep, out byte statusFlags)
        {
            activeRecipe = 0;
            recipeIteration = 0;
            recipeStep = 0;
            statusFlags = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)189);
            cmdData.WriteByte(0x01);
            int status = (int)Status.OK;
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            activeRecipe = cmdData.ReceivedData[0];
            // The iteration starts at offset 1 because it directly follows the single recipe byte;
            // BitConverter reads from any offset, so this unaligned position needs no special
            // handling. On a little-endian host, a reply of 04 0A 00 02 01 gives recipe 4,
            // iteration 10, step 2 and flags 1.
            recipeIteration = BitConverter.ToUInt16(cmdData.ReceivedData, 1);
            recipeStep = cmdData.ReceivedData[3];
            statusFlags = cmdData.ReceivedData[4];
            return status;
        }

        // Sends the same command and selector as GetRecipeStatus and keeps only byte 0 of the
        // record. Unlike GetRecipeStatus it uses a ref parameter, so recipe keeps its old value
        // when the command fails.
        public virtual int GetActiveRecipe(ref byte recipe)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)189);
            cmdData.WriteByte(1);
            int status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            recipe = cmdData.ReceivedData[0];
            return status;
        }

        // Command 190 takes the module ID, the block offset and a fixed third byte 3, and returns
        // one EEPROM block. Exactly 248 bytes are copied whatever ReceivedDataLength reports.
        public virtual int GetEEPROM(byte moduleID, byte blockOffset, ref byte[] data)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)190);
            cmdData.WriteByte(moduleID);
            cmdData.WriteByte(blockOffset);
            cmdData.WriteByte(3);
            int status = (int)Status.OK;
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            data = new byte[248];
            // Array.Copy throws ArgumentException if the reply buffer holds fewer than 248 bytes,
            // and any bytes beyond 248 are not copied.
            Array.Copy(cmdData.ReceivedData, data, 248);
            return status;
        }

        // Command 192 is sent with a parameter byte of the same value, 192, and the first two
        // reply bytes give the loop control mode as unsigned 16-bit.
        public virtual int GetLoopControlMode(ref ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)192);
            cmdData.WriteByte(192);
            int status = (int)Status.OK;
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return status;
        }

        // Command 193 has no parameters; the pulse frequency is read as unsigned 32-bit from the
        // first four reply bytes, and freq is zeroed first so a failure yields 0.
        public virtual int GetPulseFrequency(out uint freq)
        {
            freq = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)193);
            int status = (int)Status.OK;
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            freq = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return status;
        }

        // Command 196 has no parameters and returns the duty cycle as unsigned 16-bit. This is a
        // different command from the 172/0x0011 read used by GetMaximumDutyCycle.
        public virtual int GetPulseDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)196);
            int status = (int)Status.OK;
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            dutyCycle = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return status;
        }

        // Command 198 chooses which revision string to return by its parameter byte. The getters
        // here use 1 for the motherboard FPGA, 4 for the bootloader, 6 for EtherCAT, 15 and 16 for
        // config 1 and 2, and 17 and 18 for EtherCAT config 1 and 2.
        public virtual int GetMotherboardFPGAFirmwareRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)198);
            cmdData.WriteByte(1);
            int status = (int)Status.OK;
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            // The whole received length is decoded with Encoding.Default, which depends on the
            // platform and runtime, and then Trim removes leading and trailing white space. Trim
            // does not treat the NUL character as white space, so any NUL padding in the reply
            // stays in the string.
            revisionNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return status;
        }

        // Selector 4; the reply is decoded and trimmed the same way as the other revision strings.
        public virtual int GetBootloaderRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)198);
            cmdData.WriteByte(4);
            int status = (int)Status.OK;
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            revisionNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim().Trim();
            return status;
        }

        // Selector 6; decoded and trimmed like the other revision strings, with revisionNum
        // unchanged on failure.
        public virtual int GetEtherCATRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)198);
            cmdData.WriteByte(6);
            int status = (int)Status.OK;
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            revisionNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return status;
        }

        // Selector 15, with the same decoding and trimming.
        public virtual int GetConfig1RevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)198);
            cmdData.WriteByte(15);
            int status = (int)Status.OK;
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            revisionNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return status;
        }

        // Selector 16, with the same decoding and trimming.
        public virtual int GetConfig2RevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)198);
            cmdData.WriteByte(16);
            int status = (int)Status.OK;
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            revisionNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return status;
        }

        // Selector 17, with the same decoding and trimming.
        public virtual int GetEtherCATConfig1RevisionNum(ref string revisionNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)198);
            cmdData.WriteByte(17);
            int status = (int)Status.OK;
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            revisionNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return status;
        }

        // Selector 18, the highest revision selector used here, with the same decoding and
        // trimming.
        public virtual int GetEtherCATConfig2RevisionNum(ref string revisionNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)198);
            cmdData.WriteByte(18);
            int status = (int)Status.OK;
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            revisionNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return status;
        }

        // Command 199 reads one arc-management value for each selector byte from 1 to 14.
        // Selectors 1, 2 and 12 return unsigned 32-bit counts and the rest return unsigned 16-bit
        // values, each read from offset 0 of the reply. Selector 1 here gives the events per run.
        public virtual int GetArcEventsPerRun(out uint events)
        {
            events = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)199);
            cmdData.WriteByte(1);
            int status = (int)Status.OK;
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            events = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return status;
        }

        // Selector 2, events per second, read as a 32-bit count like the per-run total.
        public virtual int GetArcEventsPerSecond(out uint events)
        {
            events = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)199);
            cmdData.WriteByte(2);
            int status = (int)Status.OK;
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            events = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return status;
        }

        // Selector 3, the suppression time, read as unsigned 16-bit.
        public virtual int GetArcSuppressionTime(out ushort time)
        {
            time = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)199);
            cmdData.WriteByte(3);
            int status = (int)Status.OK;
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return status;
        }

        // Selector 4, the reflected-power detection mode, read as a 16-bit code.
        public virtual int GetArcReflectedPowerDetectionMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)199);
            cmdData.WriteByte(4);
            int status = (int)Status.OK;
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return status;
        }

        // Selector 5, the external input mode, read as a 16-bit code.
        public virtual int GetArcExternalInputMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)199);
            cmdData.WriteByte(5);
            int status = (int)Status.OK;
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return status;
        }

        // Selector 6, the RF power latch state, read as a 16-bit value.
        public virtual int GetArcRFPowerLatchState(out ushort state)
        {
            state = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)199);
            cmdData.WriteByte(6);
            int status = (int)Status.OK;
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            state = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return status;
        }

        // Selector 7, the output signal control mode, read as a 16-bit code.
        public virtual int GetArcOutputSignalControl(out ushort mode)
        {
            mode = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)199);
            cmdData.WriteByte(7);
            int status = (int)Status.OK;
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return status;
        }

        // Selector 8, the initial delay time, read as unsigned 16-bit.
        public virtual int GetArcInitialDelayTime(out ushort time)
        {
            time = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)199);
            cmdData.WriteByte(8);
            int status = (int)Status.OK;
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return status;
        }

        // Selector 9, the setpoint delay time, read as unsigned 16-bit.
        public virtual int GetArcSetpointDelayTime(out ushort time)
        {
            time = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)199);
            cmdData.WriteByte(9);
            int status = (int)Status.OK;
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return status;
        }

        // Selector 10, the number of attempts, read as unsigned 16-bit.
        public virtual int GetArcNumberOfAttempts(out ushort attempts)
        {
            attempts = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)199);
            cmdData.WriteByte(10);
            int status = (int)Status.OK;
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            attempts = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return status;
        }

        // Selector 11, the reflection coefficient window, read as unsigned 16-bit.
        public virtual int GetArcReflectionCoefficientWindow(out ushort window)
        {
            window = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)199);
            cmdData.WriteByte(11);
            int status = (int)Status.OK;
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            window = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return status;
        }

        // Selector 12 is the only 32-bit count among the higher selectors; reading it with
        // ToUInt16 would keep only the first two bytes of the total.
        public virtual int GetCumulativeArcEvents(out uint events)
        {
            events = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)199);
            cmdData.WriteByte(12);
            int status = (int)Status.OK;
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            events = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return status;
        }

        // Selector 13, the gamma detection mode, read as a 16-bit code.
        public virtual int GetArcGammaDetectionMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)199);
            cmdData.WriteByte(13);
            int status = (int)Status.OK;
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return status;
        }

        // Selector 14, the last arc selector used here; the reflected power threshold is returned
        // as unsigned 16-bit and is zero if the command fails.
        public virtual int GetArcReflectedPowerThreshold(out ushort threshold)
        {
            threshold = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)199);
            cmdData.WriteByte(14);
            int status = (int)Status.OK;
            status = Comm.Execute(cmdData, true);
            if (status != (int)Status.OK)
            {
                return status;
            }
            threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return status;
        }
    }
}
