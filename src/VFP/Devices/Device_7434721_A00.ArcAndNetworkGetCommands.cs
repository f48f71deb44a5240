/*
 * Reads settings, status and logs from the generator over the bus: recipe step fields and recipe
 * status, EEPROM blocks, loop and pulse settings, firmware revision strings, arc-management
 * settings, network settings, fault and warning texts, the tuning log and performance-monitor
 * statistics. Each getter builds an AEBusCmdData from a command code plus selector bytes and runs
 * it through Comm.Execute. It decodes ReceivedData only when the status is zero, and any nonzero
 * status goes back to the caller unchanged. Results come back through ref or out parameters, and
 * the int return is the status. Fault and warning texts use two caches shared with the rest of the
 * class, so a repeated lookup returns 0 without any bus traffic.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using AECommLibrary;
using System.Windows.Forms.DataVisualization.Charting;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Main;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.ResetStatistics;
using VFP.Forms.EasyButton;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.Technical.DMA;
using VFP.Forms.SweepLog;
using VFP.Forms.Logging;
using VFP.Forms.DataLogging;
using VFP.Forms.Monitor;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;

namespace VFP.Devices
{
    internal partial class Device_7434721_A00 : AEDevice, IPowerOnOff, IControlMode, IRegulationModeMultiLevelPulsing, IRegulationMode, ISetpointDualLevelPulsing,
        ISetpoint, ISetpointDurationTableMultiLevelPulsing, IPowerReadoutSingleDualPulsing,
        IPowerReadoutMultiLevelPulsing, IFrequencyReadoutSingleDualPulsing, 
        IFrequencyReadoutQuadPulsing, IExternalReadbackBias, IUnitInfo, 
        IFenneRo, IProcessStatus, IGeneratorReadings,
        IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, 
        ITuningParametersDualLevelPulsing, IGammaThresholdModeMultiLevelPulsing, IGammaThresholdMultiLevelPulsing, 
        IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, ISweepAutoFrequency, 
        IFrequencySkip, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning, IFastIgnition, IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, 
        ITuningDelayEvent, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IPulsingMode,
        IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing,
        IPulsingOutput, IPulseMeasurementDelays, ISweepParametersMultiLevelPulsing, 
        IPulsingRamp, IPulsingParametersMultiLevelConsolidated, 
        IPulsingCapabilities, IPulseWarningFaultStatus, IMeasuredPulsingParameters, 
        IPulseWarningErrorThreshold, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, 
        IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode,
        IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, 
        ISerialPort, INetwork, IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, 
        IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, ICexControl, IRealTimeClock,
        IReflectedPowerTimer, IAutoStabilityExtended, IAutoStability, IDualPulsingParamConsolidated, IWatchdog,
        IIMDControl, IPINReadOnly, IPINEdit, IPerformanceMonitorStatistics, IFanOperation4,
        IFanSpeed4SingleCommand, IFanSmokeDetector2, ILEDPanel, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration,
        IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
        ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2,
        IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV,
        IRegisterEditorMultiLevelPulsing, IDCSectionFPGA, IControlLoopGain,
        IThermistorDCRFColdplateHeatedAmbient, IAirFlowCFM, IThermistorDeltaTemperature, IThermistorResistanceCorrection, IUserCardBase,
        IOutputLatchData, IInputLatchData, IUserCardSetpointInput, 
        IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IEEPROMDigitalSignature, IEEPROM,
        ILogging, ISmithChart, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IMonitor, IDataLogging,
         IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, 
        ICustomerInternalDataLogging, ISweepLogWithPSync, ISweepLog, ITuningLog, IFastDAQ, IResetStatistics, IEasyButton
    {
        #region Recipe
        // Reads one recipe step's frequency mode with command 0xBC, always using selector 1. On
        // success the first four reply bytes become freqMode as a 32-bit integer in host byte
        // order. On failure freqMode keeps whatever the caller passed in, and the nonzero status
        // is returned instead.
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, ref int freqMode)
        {
            AEBusCmdData d_GetRecipeStepFreqMode = new AEBusCmdData((byte)0xBC);
            // The write order sets the request layout. Recipe and step are both single bytes, so
            // swapping these two writes would silently address a different recipe and step instead
            // of failing.
            d_GetRecipeStepFreqMode.WriteByte(recipe);
            d_GetRecipeStepFreqMode.WriteByte(1);
            d_GetRecipeStepFreqMode.WriteByte(step);
            // The request is recipe, selector, step, then field number. Field 5 is read here and
            // field 6 is read by the frequency getters.
            d_GetRecipeStepFreqMode.WriteByte(5);

            // Execute runs the request, and ReceivedData is read only after it reports 0. The else
            // branch is therefore the only place the reply is trusted.
            int status = Comm.Execute(d_GetRecipeStepFreqMode, true);
            if (status != 0)
                return status;

            else
            {
                // For example, reply bytes 02 00 00 00 give freqMode 2 on a little-endian host.
                // The reply must hold at least four bytes, or the conversion throws.
                freqMode = BitConverter.ToInt32(d_GetRecipeStepFreqMode.ReceivedData, 0);
            }

            return status;
        }

        // This overload lets the caller choose the selector byte through state, and is otherwise
        // the same field-5 read as the overload above. Only the exact value 0 is treated
        // specially, so state 1, 7 or -1 all produce the same request.
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, int state, ref int freqMode)
        {
            AEBusCmdData d_GetRecipeStepFreqMode = new AEBusCmdData((byte)0xBC);

            // The recipe byte comes first here too, so the selector chosen below still lands in
            // the second position.
            d_GetRecipeStepFreqMode.WriteByte(recipe);
            // A state of 0 sends selector 2. Any other state sends selector 1, which is the same
            // request the overload without a state sends.
            if (state == 0) d_GetRecipeStepFreqMode.WriteByte(2);
            else d_GetRecipeStepFreqMode.WriteByte(1);
            d_GetRecipeStepFreqMode.WriteByte(step);
            d_GetRecipeStepFreqMode.WriteByte(5);

            // The reply is decoded exactly as in the overload without a state. The selector
            // changes what is asked for, not how the answer is laid out.
            int status = Comm.Execute(d_GetRecipeStepFreqMode, true);
            if (status != 0)
                return status;

            else
            {
                // On failure freqMode keeps the caller's value, because the assignment is only
                // reached after a zero status.
                freqMode = BitConverter.ToInt32(d_GetRecipeStepFreqMode.ReceivedData, 0);
            }

            return status;
        }

        // Reads field 6 of a recipe step with selector 1 and decodes a 32-bit signed value. The
        // frequency-mode getters use the same request shape with field 5.
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, ref int frequency)
        {
            AEBusCmdData d_GetRecipeStepFrequency = new AEBusCmdData((byte)0xBC);
            d_GetRecipeStepFrequency.WriteByte(recipe);
            d_GetRecipeStepFrequency.WriteByte(1);
            d_GetRecipeStepFrequency.WriteByte(step);
            // Field 6 is the only byte that differs from the field-5 frequency-mode request with
            // the same recipe and step.
            d_GetRecipeStepFrequency.WriteByte(6);

            int status = Comm.Execute(d_GetRecipeStepFrequency, true);
            if (status != 0)
                return status;

            else
            {
                // For example, reply bytes 40 42 0F 00 decode to 0x000F4240, which is 1000000 on a
                // little-endian host. A reply of FF FF FF FF would decode to -1, because the
                // conversion is signed.
                frequency = BitConverter.ToInt32(d_GetRecipeStepFrequency.ReceivedData, 0);
            }

            return status;
        }

        // This is the state-selecting form of the field-6 read, with the same reply decoding as
        // the overload without a state.
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, int state, ref int frequency)
        {
            AEBusCmdData d_GetRecipeStepFrequency = new AEBusCmdData((byte)0xBC);
            d_GetRecipeStepFrequency.WriteByte(recipe);
            // The selector mapping matches the frequency-mode overload: state 0 gives 2, anything
            // else gives 1.
            if (state == 0) d_GetRecipeStepFrequency.WriteByte(2);
            else d_GetRecipeStepFrequency.WriteByte(1);
            d_GetRecipeStepFrequency.WriteByte(step);
            d_GetRecipeStepFrequency.WriteByte(6);

            // A nonzero status returns before ReceivedData is touched, so frequency keeps the
            // caller's value.
            int status = Comm.Execute(d_GetRecipeStepFrequency, true);
            if (status != 0)
                return status;

            else
            {
                // The reply is read as four bytes from offset 0, the same width as the field-5
                // mode reply.
                frequency = BitConverter.ToInt32(d_GetRecipeStepFrequency.ReceivedData, 0);
            }

            return status;
        }

        // Decodes the 5-byte recipe status reply of command 0xBD with selector 1 into the active
        // recipe, the iteration count, the current step and a flags byte. Because the parameters
        // are out, a caller can pass fresh variables and still read them after a failure.
        public virtual int GetRecipeStatus(out byte activeRecipe, out ushort recipeIteration, out byte recipeStep,
            out byte statusFlags)
        {
            // The outputs are zeroed first so that callers get defined values when the command
            // fails.
            activeRecipe = 0;
            recipeIteration = 0;
            recipeStep = 0;
            statusFlags = 0;

            // GetActiveRecipe sends this same command and selector, so both methods read the same
            // reply layout.
            AEBusCmdData d_GetRecipeStatus = new AEBusCmdData((byte)0xBD);
            d_GetRecipeStatus.WriteByte(1); // rec status command byte 

            int status = Comm.Execute(d_GetRecipeStatus, true);
            if (status != 0)
                return status;

            else
            {
                // For example, reply bytes 02 05 01 03 80 give activeRecipe 2, recipeIteration
                // 0x0105 = 261 on a little-endian host, recipeStep 3 and statusFlags 0x80.
                activeRecipe = d_GetRecipeStatus.ReceivedData[0];
                // The iteration is a 16-bit value at bytes 1 and 2, between the recipe byte at 0
                // and the step byte at 3. The step is read at offset 3, not 2.
                recipeIteration = BitConverter.ToUInt16(d_GetRecipeStatus.ReceivedData, 1);
                recipeStep = d_GetRecipeStatus.ReceivedData[3];
                // Byte 4 is the last one read, so the reply must be at least five bytes long. The
                // flag bits are passed through raw and are not decoded here.
                statusFlags = d_GetRecipeStatus.ReceivedData[4];
            }

            return status;
        }

        // Reads only the active recipe number. Use it when the iteration, step and flags are not
        // needed; the bus cost is the same as GetRecipeStatus.
        public virtual int GetActiveRecipe(ref byte recipe)
        {
            AEBusCmdData d_GetActiveRecipe = new AEBusCmdData((byte)0xBD);
            d_GetActiveRecipe.WriteByte(1); // rec status command byte

            int status = Comm.Execute(d_GetActiveRecipe, true);
            if (status != 0)
                return status;

            else
            {
                // This sends the same request as GetRecipeStatus but keeps only byte 0. If the
                // command fails, the caller's value is left untouched.
                recipe = d_GetActiveRecipe.ReceivedData[0];
            }

            return status;
        }
        #endregion

        // Reads one EEPROM block for the given module and block offset with command 0xBE. On
        // success data is replaced with a new 248-byte array.
        public virtual int GetEEPROM(byte moduleID, byte blockOffset, ref byte[] data)
        {
            AEBusCmdData d_GetEEPROM = new AEBusCmdData((byte)0xBE);
            // Module ID then block offset is the request order. Callers choose both, and no range
            // check happens here.
            d_GetEEPROM.WriteByte(moduleID);
            d_GetEEPROM.WriteByte(blockOffset);
            // The fixed byte 0x03 follows the module ID and block offset in every EEPROM read.
            d_GetEEPROM.WriteByte(0x03);

            int status = Comm.Execute(d_GetEEPROM, true);
            if (status != 0)
                return status;

            else
            {
                // The reply is always copied into a fresh 248-byte array. A shorter reply would
                // make the copy throw.
                data = new byte[248];
                // Because data is pointed at a new array, any array the caller passed in is not
                // overwritten, and it stays in place when the command fails. Only the first 248
                // reply bytes are copied, and any bytes beyond that are dropped.
                Array.Copy(d_GetEEPROM.ReceivedData, data, 248);
            }

            return status;
        }
        
        // Reads the loop control mode as a 16-bit value with command 0xC0. On failure mode keeps
        // the caller's value, because it is a ref parameter that is only assigned on success.
        public virtual int GetLoopControlMode(ref ushort mode)
        {
            AEBusCmdData d_GetLoopControlMode = new AEBusCmdData((byte)0xC0);
            // The subcommand byte repeats the command code 0xC0.
            d_GetLoopControlMode.WriteByte(0xC0);

            int status = Comm.Execute(d_GetLoopControlMode, true);
            if (status != 0)
                return status;

            else
            {
                // For example, reply bytes 01 00 give mode 1 on a little-endian host. Only the
                // first two reply bytes are used.
                mode = BitConverter.ToUInt16(d_GetLoopControlMode.ReceivedData, 0);
            }

            return status;
        }
        
        // Reads the pulse frequency with command 0xC1. Because freq is an out parameter zeroed
        // first, a failed read reports 0, not a stale value.
        public virtual int GetPulseFrequency(out uint freq)
        {
            freq = 0;
            // No subcommand is sent. The reply is a 32-bit value, while the duty cycle reply is
            // 16-bit.
            AEBusCmdData d_GetPulseFrequency = new AEBusCmdData((byte)0xC1);

            int status = Comm.Execute(d_GetPulseFrequency, true);
            if (status != 0)
                return status;

            else
            {
                // For example, reply bytes E8 03 00 00 give 1000 on a little-endian host.
                freq = BitConverter.ToUInt32(d_GetPulseFrequency.ReceivedData, 0);
            }

            return status;
        }

        // Reads the pulse duty cycle with command 0xC4 and no subcommand byte. A failed read
        // reports 0 through the zeroed out parameter.
        public virtual int GetPulseDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;
            AEBusCmdData d_GetPulseDutyCycle = new AEBusCmdData((byte)0xC4);

            int status = Comm.Execute(d_GetPulseDutyCycle, true);
            if (status != 0)
                return status;

            else
            {
                // Only the first two reply bytes are read. For example, 32 00 gives 50 on a
                // little-endian host; the units are whatever the device sends.
                dutyCycle = BitConverter.ToUInt16(d_GetPulseDutyCycle.ReceivedData, 0);
            }

            return status;
        }

        // All six revision getters share command 0xC6 and differ only in the selector byte: 0x01
        // here, and 0x04 to 0x08 in the others. Each one turns the whole reply into a string.
        public virtual int GetMotherboardFPGAFirmwareRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData d_GetMotherboardFPGAFirmwareRevisionNumber = new AEBusCmdData((byte)0xC6);
            // Selector 0x01 picks this revision string. Giving another getter the same selector
            // would make it return this same text.
            d_GetMotherboardFPGAFirmwareRevisionNumber.WriteByte(0x01);

            int status = Comm.Execute(d_GetMotherboardFPGAFirmwareRevisionNumber, true);
            if (status != 0)
                return status;

            else
            {
                // The reply is decoded with the system ANSI code page, and surrounding whitespace
                // is trimmed.
                revisionNum = Encoding.Default.GetString(d_GetMotherboardFPGAFirmwareRevisionNumber.ReceivedData, 0,
                    d_GetMotherboardFPGAFirmwareRevisionNumber.ReceivedDataLength).Trim();
            }

            // On failure revisionNum is left as the caller passed it, so callers should check the
            // status before showing the string.
            return status;
        }

        // Uses selector 0x04 and decodes the reply the same way as the other revision getters,
        // through the reported reply length.
        public virtual int GetColdfireBootloaderRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData d_GetColdfireBootloaderRevisionNumber = new AEBusCmdData((byte)0xC6);
            // Selector 0x04 is the only request difference from the other revision reads.
            d_GetColdfireBootloaderRevisionNumber.WriteByte(0x04);

            int status = Comm.Execute(d_GetColdfireBootloaderRevisionNumber, true);
            if (status != 0)
                return status;

            else
            {
                // Decoding stops at ReceivedDataLength, so stale bytes after the reply in the
                // buffer do not reach the string.
                revisionNum = Encoding.Default.GetString(d_GetColdfireBootloaderRevisionNumber.ReceivedData, 0,
                    d_GetColdfireBootloaderRevisionNumber.ReceivedDataLength).Trim().Trim();
            }

            return status;
        }

        // Uses selector 0x05. On failure the caller's string is kept.
        public virtual int GetColdfireFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData d_GetColdfireFPGARevisionNumber = new AEBusCmdData((byte)0xC6);
            // Selector 0x05 of command 0xC6.
            d_GetColdfireFPGARevisionNumber.WriteByte(0x05);

            int status = Comm.Execute(d_GetColdfireFPGARevisionNumber, true);
            if (status != 0)
                return status;

            else
            {
                // The whole reply, as long as ReceivedDataLength, becomes the revision text after
                // trimming.
                revisionNum = Encoding.Default.GetString(d_GetColdfireFPGARevisionNumber.ReceivedData, 0,
                    d_GetColdfireFPGARevisionNumber.ReceivedDataLength).Trim();
            }

            return status;
        }

        // Uses selector 0x06. It is decoded like the other revision strings.
        public virtual int GetCommCardAppRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData d_GetCommCardAppRevisionNumber = new AEBusCmdData((byte)0xC6);
            // Selector 0x06 of command 0xC6.
            d_GetCommCardAppRevisionNumber.WriteByte(0x06);

            int status = Comm.Execute(d_GetCommCardAppRevisionNumber, true);
            if (status != 0)
                return status;

            else
            {
                // An empty reply gives an empty string rather than an error, since the status
                // alone decides success.
                revisionNum = Encoding.Default.GetString(d_GetCommCardAppRevisionNumber.ReceivedData, 0,
                    d_GetCommCardAppRevisionNumber.ReceivedDataLength).Trim();
            }

            return status;
        }

        // Uses selector 0x07. On failure revisionNum is not assigned.
        public virtual int GetCommCardBootloaderRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData d_GetCommCardBootloaderRevisionNumber = new AEBusCmdData((byte)0xC6);
            // Selector 0x07 of command 0xC6.
            d_GetCommCardBootloaderRevisionNumber.WriteByte(0x07);

            int status = Comm.Execute(d_GetCommCardBootloaderRevisionNumber, true);
            if (status != 0)
                return status;

            else
            {
                // The string comes from the reply length the command reports, not from a fixed
                // size.
                revisionNum = Encoding.Default.GetString(d_GetCommCardBootloaderRevisionNumber.ReceivedData, 0,
                    d_GetCommCardBootloaderRevisionNumber.ReceivedDataLength).Trim();
            }

            return status;
        }

        // Uses selector 0x08, the last of the revision selectors in this group.
        public virtual int GetCommCardFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData d_GetCommCardFPGARevisionNumber = new AEBusCmdData((byte)0xC6);
            // Selector 0x08 of command 0xC6.
            d_GetCommCardFPGARevisionNumber.WriteByte(0x08);

            int status = Comm.Execute(d_GetCommCardFPGARevisionNumber, true);
            if (status != 0)
                return status;

            else
            {
                // The decoding and trimming match the other revision getters.
                revisionNum = Encoding.Default.GetString(d_GetCommCardFPGARevisionNumber.ReceivedData, 0,
                    d_GetCommCardFPGARevisionNumber.ReceivedDataLength).Trim();
            }

            return status;
        }

        // Reads the arc-events-per-run count, selector 0x01 of command 0xC7. A failed read reports
        // 0 through the zeroed out parameter.
        public virtual int GetArcEventsPerRun(out uint events)
        {
            events = 0;
            AEBusCmdData d_GetArcEventsPerRun = new AEBusCmdData((byte)0xC7);
            // All arc settings share command 0xC7 and differ only in the selector byte. Selectors
            // 1, 2 and 0x0C return 32-bit counts, and the others return 16-bit values.
            d_GetArcEventsPerRun.WriteByte(0x01);

            int status = Comm.Execute(d_GetArcEventsPerRun, true);
            if (status != 0)
                return status;

            else
            {
                // For example, reply bytes 10 27 00 00 give 10000 on a little-endian host. Reading
                // this as 16-bit would cut off counts above 65535.
                events = BitConverter.ToUInt32(d_GetArcEventsPerRun.ReceivedData, 0);
            }

            return status;
        }

        // Reads the arc-events-per-second count with selector 0x02. It is decoded as 32-bit like
        // the per-run count.
        public virtual int GetArcEventsPerSecond(out uint events)
        {
            events = 0;
            AEBusCmdData d_GetArcEventsPerSecond = new AEBusCmdData((byte)0xC7);
            d_GetArcEventsPerSecond.WriteByte(0x02);

            int status = Comm.Execute(d_GetArcEventsPerSecond, true);
            if (status != 0)
                return status;

            else
            {
                // Four reply bytes are read from offset 0, and on failure events stays 0.
                events = BitConverter.ToUInt32(d_GetArcEventsPerSecond.ReceivedData, 0);
            }

            return status;
        }

        // Reads the arc suppression time with selector 0x03, a 16-bit value. The units are not
        // converted here.
        public virtual int GetArcSuppressionTime(out ushort time)
        {
            time = 0;
            AEBusCmdData d_GetArcSuppressionTime = new AEBusCmdData((byte)0xC7);
            d_GetArcSuppressionTime.WriteByte(0x03);

            int status = Comm.Execute(d_GetArcSuppressionTime, true);
            if (status != 0)
                return status;

            else
            {
                // For example, reply bytes 64 00 give 100 on a little-endian host.
                time = BitConverter.ToUInt16(d_GetArcSuppressionTime.ReceivedData, 0);
            }

            return status;
        }

        // Reads the reflected-power arc detection mode with selector 0x04. The raw 16-bit code is
        // returned without interpretation.
        public virtual int GetArcReflectedPowerDetectionMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData d_GetArcReflectedPowerDetectionMode = new AEBusCmdData((byte)0xC7);
            d_GetArcReflectedPowerDetectionMode.WriteByte(0x04);

            int status = Comm.Execute(d_GetArcReflectedPowerDetectionMode, true);
            if (status != 0)
                return status;

            else
            {
                mode = BitConverter.ToUInt16(d_GetArcReflectedPowerDetectionMode.ReceivedData, 0);
            }

            return status;
        }

        // Reads the external-input arc mode with selector 0x05, as a raw 16-bit value.
        public virtual int GetArcExternalInputMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData d_GetArcExternalInputMode = new AEBusCmdData((byte)0xC7);
            d_GetArcExternalInputMode.WriteByte(0x05);

            int status = Comm.Execute(d_GetArcExternalInputMode, true);
            if (status != 0)
                return status;

            else
            {
                mode = BitConverter.ToUInt16(d_GetArcExternalInputMode.ReceivedData, 0);
            }

            return status;
        }

        // Reads the RF power latch state for arcs with selector 0x06. A failure reports 0, which
        // callers cannot tell apart from a real 0 without checking the status.
        public virtual int GetArcRFPowerLatchState(out ushort state)
        {
            state = 0;
            AEBusCmdData d_GetArcRFPowerLatchState = new AEBusCmdData((byte)0xC7);
            d_GetArcRFPowerLatchState.WriteByte(0x06);

            int status = Comm.Execute(d_GetArcRFPowerLatchState, true);
            if (status != 0)
                return status;

            else
            {
                state = BitConverter.ToUInt16(d_GetArcRFPowerLatchState.ReceivedData, 0);
            }

            return status;
        }

        // Reads the arc output signal control with selector 0x07, as a raw 16-bit mode.
        public virtual int GetArcOutputSignalControl(out ushort mode)
        {
            mode = 0;
            AEBusCmdData d_GetArcOutputSignalControl = new AEBusCmdData((byte)0xC7);
            d_GetArcOutputSignalControl.WriteByte(0x07);

            int status = Comm.Execute(d_GetArcOutputSignalControl, true);
            if (status != 0)
                return status;

            else
            {
                mode = BitConverter.ToUInt16(d_GetArcOutputSignalControl.ReceivedData, 0);
            }

            return status;
        }

        // Reads the arc initial delay time with selector 0x08, a 16-bit value with no unit
        // conversion.
        public virtual int GetArcInitialDelayTime(out ushort time)
        {
            time = 0;
            AEBusCmdData d_GetArcInitialDelayTime = new AEBusCmdData((byte)0xC7);
            d_GetArcInitialDelayTime.WriteByte(0x08);

            int status = Comm.Execute(d_GetArcInitialDelayTime, true);
            if (status != 0)
                return status;

            else
            {
                time = BitConverter.ToUInt16(d_GetArcInitialDelayTime.ReceivedData, 0);
            }

            return status;
        }

        // Reads the arc setpoint delay time with selector 0x09, decoded like the initial delay
        // time.
        public virtual int GetArcSetpointDelayTime(out ushort time)
        {
            time = 0;
            AEBusCmdData d_GetArcSetpointDelayTime = new AEBusCmdData((byte)0xC7);
            d_GetArcSetpointDelayTime.WriteByte(0x09);

            int status = Comm.Execute(d_GetArcSetpointDelayTime, true);
            if (status != 0)
                return status;

            else
            {
                time = BitConverter.ToUInt16(d_GetArcSetpointDelayTime.ReceivedData, 0);
            }

            return status;
        }

        // Reads the arc attempt count with selector 0x0A, as a 16-bit value.
        public virtual int GetArcNumberOfAttempts(out ushort attempts)
        {
            attempts = 0;
            AEBusCmdData d_GetArcNumberOfAttempts = new AEBusCmdData((byte)0xC7);
            d_GetArcNumberOfAttempts.WriteByte(0x0A);

            int status = Comm.Execute(d_GetArcNumberOfAttempts, true);
            if (status != 0)
                return status;

            else
            {
                attempts = BitConverter.ToUInt16(d_GetArcNumberOfAttempts.ReceivedData, 0);
            }

            return status;
        }

        // Reads the reflection coefficient window with selector 0x0B, as a raw 16-bit value.
        public virtual int GetArcReflectionCoefficientWindow(out ushort window)
        {
            window = 0;
            AEBusCmdData d_GetArcReflectionCoefficientWindow = new AEBusCmdData((byte)0xC7);
            d_GetArcReflectionCoefficientWindow.WriteByte(0x0B);

            int status = Comm.Execute(d_GetArcReflectionCoefficientWindow, true);
            if (status != 0)
                return status;

            else
            {
                window = BitConverter.ToUInt16(d_GetArcReflectionCoefficientWindow.ReceivedData, 0);
            }

            return status;
        }

        // Reads the cumulative arc event count with selector 0x0C. It is one of the three 32-bit
        // arc replies.
        public virtual int GetCumulativeArcEvents(out uint events)
        {
            events = 0;
            AEBusCmdData d_GetCumulativeArcEvents = new AEBusCmdData((byte)0xC7);
            d_GetCumulativeArcEvents.WriteByte(0x0C);

            int status = Comm.Execute(d_GetCumulativeArcEvents, true);
            if (status != 0)
                return status;

            else
            {
                // For example, reply bytes 01 00 01 00 give 65537 on a little-endian host, which a
                // 16-bit read would misreport as 1.
                events = BitConverter.ToUInt32(d_GetCumulativeArcEvents.ReceivedData, 0);
            }

            return status;
        }

        // Reads the gamma arc detection mode with selector 0x0D, as a raw 16-bit code.
        public virtual int GetArcGammaDetectionMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData d_GetArcGammaDetectionMode = new AEBusCmdData((byte)0xC7);
            d_GetArcGammaDetectionMode.WriteByte(0x0D);

            int status = Comm.Execute(d_GetArcGammaDetectionMode, true);
            if (status != 0)
                return status;

            else
            {
                mode = BitConverter.ToUInt16(d_GetArcGammaDetectionMode.ReceivedData, 0);
            }

            return status;
        }

        // Reads the reflected-power arc threshold with selector 0x0E, the highest arc selector
        // used here. The value is returned unscaled.
        public virtual int GetArcReflectedPowerThreshold(out ushort threshold)
        {
            threshold = 0;
            AEBusCmdData d_GetArcReflectedPowerThreshold = new AEBusCmdData((byte)0xC7);
            d_GetArcReflectedPowerThreshold.WriteByte(0x0E);

            int status = Comm.Execute(d_GetArcReflectedPowerThreshold, true);
            if (status != 0)
                return status;

            else
            {
                threshold = BitConverter.ToUInt16(d_GetArcReflectedPowerThreshold.ReceivedData, 0);
            }

            return status;
        }

        // Reads the IPv4 address with command 0xCC, selector 0x00. The network getters share
        // command 0xCC and are told apart by the selector byte.
        public virtual int GetIPAddress(ref byte[] address)
        {
            AEBusCmdData d_GetIPAddress = new AEBusCmdData((byte)0xCC);
            d_GetIPAddress.WriteByte(0x00);

            // The output array is replaced before the command runs. A failed read therefore
            // returns four zero bytes rather than the caller's old array.
            address = new byte[4];
            int status = Comm.Execute(d_GetIPAddress, true);

            if (status != 0)
                return status;

            else
            {
                // The four reply bytes are copied in the order received, so address[0] is the
                // first octet the device sends.
                Array.Copy(d_GetIPAddress.ReceivedData, address, 4);
            }

            return status;
        }

        // Reads the default gateway with selector 0x01. The reply handling is the same as for the
        // IP address.
        public virtual int GetDefaultGateway(ref byte[] address)
        {
            AEBusCmdData d_GetDefaultGateway = new AEBusCmdData((byte)0xCC);
            d_GetDefaultGateway.WriteByte(0x01);

            // As with the IP address, the array is replaced before the call, so a failure leaves
            // four zero bytes.
            address = new byte[4];
            int status = Comm.Execute(d_GetDefaultGateway, true);

            if (status != 0)
                return status;

            else
            {
                Array.Copy(d_GetDefaultGateway.ReceivedData, address, 4);
            }

            return status;
        }

        // Reads the subnet mask with selector 0x02, decoded like the other four-byte addresses.
        public virtual int GetSubnetMask(ref byte[] address)
        {
            AEBusCmdData d_GetSubnetMask = new AEBusCmdData((byte)0xCC);
            d_GetSubnetMask.WriteByte(0x02);

            address = new byte[4];
            int status = Comm.Execute(d_GetSubnetMask, true);

            if (status != 0)
                return status;

            else
            {
                // Only the first four reply bytes are copied. A shorter reply would make the copy
                // throw.
                Array.Copy(d_GetSubnetMask.ReceivedData, address, 4);
            }

            return status;
        }

        // Reads the MAC address with selector 0x03.
        public virtual int GetMACID(ref byte[] macID)
        {
            AEBusCmdData d_GetMACID = new AEBusCmdData((byte)0xCC);
            d_GetMACID.WriteByte(0x03);

            // The MAC address is 6 bytes, unlike the 4-byte IPv4 replies that use the same
            // command.
            macID = new byte[6];
            int status = Comm.Execute(d_GetMACID, true);

            if (status != 0)
                return status;

            else
            {
                // The six bytes keep their reply order. On failure macID is left as six zero
                // bytes, because it was replaced before the call.
                Array.Copy(d_GetMACID.ReceivedData, macID, 6);
            }

            return status;
        }

        // Decodes one status byte from selector 0x04 into link flags, speed and duplex. All
        // outputs are ref parameters, and none of them is assigned when the command fails.
        public virtual int GetPHYStatus(ref bool readFail, ref bool autoNegotiateFail, ref bool linkDown, ref bool remoteFault,
            ref ushort linkSpeed, ref bool fullDuplex)
        {
            AEBusCmdData d_GetPHYStatus = new AEBusCmdData((byte)0xCC);
            d_GetPHYStatus.WriteByte(0x04);
            
            int status = Comm.Execute(d_GetPHYStatus, true);

            if (status != 0)
                return status;

            else
            {
                // For example, a register of 0x5A (bits 1, 3, 4 and 6 set) gives
                // autoNegotiateFail, remoteFault and fullDuplex true, readFail and linkDown false,
                // and linkSpeed 100.
                byte physRegister = d_GetPHYStatus.ReceivedData[0];
                // Bits 0 to 3 are independent status flags. Bit 6 is duplex and bit 7 is not read.
                readFail = (physRegister & 0x01) == 0x01;
                autoNegotiateFail = (physRegister & 0x02) == 0x02;
                linkDown = (physRegister & 0x04) == 0x04;
                remoteFault = (physRegister & 0x08) == 0x08;

                // Bits 4 and 5 hold the speed. A value of 0x10 means 100 and 0x00 means 10. The
                // values 0x20 and 0x30 leave linkSpeed as the caller passed it in.
                byte speed = (byte) (physRegister & 0x30);

                // Callers that need a defined speed for the 0x20 and 0x30 cases must set linkSpeed
                // before the call.
                if (speed == 0x10)
                    linkSpeed = 100;
                else if (speed == 0x00)
                    linkSpeed = 10;

                // Duplex is decoded independently of the speed bits, so it is set even when
                // linkSpeed is left unchanged.
                fullDuplex = (physRegister & 0x40) == 0x40;

            }

            return status;
        }
        
        // Reads the DHCP flag with selector 0x08 and decodes the first reply byte as a bool.
        public virtual int GetDHCPEnabled(ref bool enabled)
        {
            AEBusCmdData d_GetDHCPEnabled = new AEBusCmdData((byte)0xCC);
            d_GetDHCPEnabled.WriteByte(0x08);

            // The flag is reset to false first, so a failed read reports DHCP as disabled.
            enabled = false;
            int status = Comm.Execute(d_GetDHCPEnabled, true);

            if (status != 0)
                return status;

            else
            {
                // Any nonzero first byte counts as enabled.
                enabled = BitConverter.ToBoolean(d_GetDHCPEnabled.ReceivedData, 0);
            }

            return status;
        }

        // Returns the text for a fault code, using the faultDescriptions cache shared across
        // calls. On a cache hit it returns 0 without sending anything, even if the device has not
        // been asked in this session.
        public virtual int GetFaultDescription(ushort faultCode, ref string faultDescription)
        {
            // Fault texts are cached per code for the life of this object. A code already seen
            // never goes to the device again. Failed reads are not cached, so they are retried on
            // the next call.
            if (faultDescriptions.Keys.Contains(faultCode))
            {
                // A cached text is returned as stored, including an empty string if the device
                // once replied with only whitespace.
                faultDescription = faultDescriptions[faultCode];
                return 0;
            }

            // The subcommand 0x5C is followed by selector 1 for faults, or 2 for warnings in the
            // warning lookup, and then the 16-bit code.
            AEBusCmdData d_GetFaultDescription = new AEBusCmdData((byte)0xCC);
            d_GetFaultDescription.WriteByte(0x5C);
            d_GetFaultDescription.WriteByte(0x01);
            // The fault code follows the selector as a 16-bit value, so codes up to 65535 can be
            // requested.
            d_GetFaultDescription.WriteUShort(faultCode);

            int status = Comm.Execute(d_GetFaultDescription, true);

            if (status != 0)
                return status;

            else
            {
                // The text spans the whole reply length and is trimmed before it is cached, so
                // cached and fresh results look the same.
                faultDescription = Encoding.Default.GetString(d_GetFaultDescription.ReceivedData, 0,
                    d_GetFaultDescription.ReceivedDataLength).Trim();
                // The text is stored only after a successful read, so the cache never holds an
                // error result.
                faultDescriptions[faultCode] = faultDescription;
            }

            return status;
        }

        // Returns the text for a warning code, using the warningDescriptions cache shared across
        // calls. A hit returns 0 without any bus traffic.
        public virtual int GetWarningDescription(ushort warningCode, ref string warningDescription)
        {
            // This is the same per-code cache as the fault texts, but kept in a separate
            // dictionary. A fault code and a warning code with the same number do not collide.
            if (warningDescriptions.Keys.Contains(warningCode))
            {
                warningDescription = warningDescriptions[warningCode];
                return 0;
            }

            AEBusCmdData d_GetWarningDescription = new AEBusCmdData((byte)0xCC);
            d_GetWarningDescription.WriteByte(0x5C);
            // Selector 2 is the only request difference from the fault lookup with the same code.
            d_GetWarningDescription.WriteByte(0x02);
            d_GetWarningDescription.WriteUShort(warningCode);

            int status = Comm.Execute(d_GetWarningDescription, true);

            if (status != 0)
                return status;

            else
            {
                warningDescription = Encoding.Default.GetString(d_GetWarningDescription.ReceivedData, 0,
                    d_GetWarningDescription.ReceivedDataLength).Trim();
                // Only successful reads are stored, so a failed lookup is sent again on the next
                // call.
                warningDescriptions[warningCode] = warningDescription;
            }

            return status;
        }

        // Reads the domain name with selector 0xC8. On failure domainName is not assigned.
        public virtual int GetDomainName(ref string domainName)
        {
            AEBusCmdData d_GetDomainName = new AEBusCmdData((byte)0xCC);
            d_GetDomainName.WriteByte(0xC8);

            int status = Comm.Execute(d_GetDomainName, true);
            if (status != 0)
                return status;

            else
            {
                // The whole reply becomes the name after trimming, and no length limit is applied.
                domainName = Encoding.Default.GetString(d_GetDomainName.ReceivedData, 0, 
                    d_GetDomainName.ReceivedDataLength).Trim();
            }

            return status;
        }

        // Reads the DNS server address with selector 0xCA, in the same four-byte form as the other
        // address getters.
        public virtual int GetDNSIPAddress(ref byte[] address)
        {
            AEBusCmdData d_GetDNSIPAddress = new AEBusCmdData((byte)0xCC);
            d_GetDNSIPAddress.WriteByte(0xCA);

            // The array is replaced before the call, so a failure yields four zero bytes.
            address = new byte[4];
            int status = Comm.Execute(d_GetDNSIPAddress, true);

            if (status != 0)
                return status;

            else
            {
                Array.Copy(d_GetDNSIPAddress.ReceivedData, address, 4);
            }

            return status;
        }

        // Reads the DNS configuration with selector 0xCB as a raw 16-bit value. The caller's value
        // is kept on failure.
        public virtual int GetDNSConfiguration(ref ushort dnsConfig)
        {
            AEBusCmdData d_GetDNSConfiguration = new AEBusCmdData((byte)0xCC);
            d_GetDNSConfiguration.WriteByte(0xCB);

            int status = Comm.Execute(d_GetDNSConfiguration, true);
            if (status != 0)
                return status;

            else
            {
                dnsConfig = BitConverter.ToUInt16(d_GetDNSConfiguration.ReceivedData, 0);
            }

            return status;
        }

        // Pages through the tuning log with command 0xCF, subcommand 1, turning each 16-byte group
        // into a TuningLogEntry. Entries are added in block order and then group order, so block i
        // holds entries 8i to 8i+7.
        public virtual int GetTuningLogContents(ref List<TuningLogEntry> entries)
        {
            // The caller's list is cleared first. If a block fails partway through, the list keeps
            // the entries from earlier blocks and the error status is returned.
            entries.Clear();
            // Reads up to 64 blocks of 8 entries, so at most 512 entries. A block stops the whole
            // read at the first entry whose frequency and timestamp are both zero. That entry is
            // taken as the end of the log, and the method returns success with the entries
            // collected so far.
            for (ushort i = 0; i < 64; i++)
            {
                // Each pass builds a new command, so each request carries exactly one block index.
                AEBusCmdData d_GetTuningLogContents = new AEBusCmdData((byte)0xCF);
                d_GetTuningLogContents.SubCommand = 1;
                // The block index i runs from 0 to 63 and is sent as a 16-bit word.
                d_GetTuningLogContents.WriteUShort(i);

                int status = Comm.Execute(d_GetTuningLogContents, true);
                if (status != 0)
                    return status;

                // 32 32-bit integers composed of 8 repeating groups of frequency, timestamp, power setpoint, power delivered
                // timestamp is in milliseconds. power values are sent as 32 bit ints in hundredths, need to convert to a float
                for (int j = 0; j < 128; j += 16)
                {
                    // Group offsets j are 0, 16, ... 112. At j = 112 the reads cover bytes 112 to
                    // 127, so each reply must hold 128 bytes.
                    uint frequency = BitConverter.ToUInt32(d_GetTuningLogContents.ReceivedData, j);
                    uint time = BitConverter.ToUInt32(d_GetTuningLogContents.ReceivedData, j + 4);
                    
                    // Both words zero marks the end of the log. An entry with only one of them
                    // zero is still kept, so both checks are needed.
                    if (frequency == 0 && time == 0)
                        return status;

                    // Power comes as a signed count of hundredths. For example, a raw 12345
                    // becomes 123.45 and a raw -50 becomes -0.5.
                    float powerSetpoint = BitConverter.ToInt32(d_GetTuningLogContents.ReceivedData, j + 8) / 100.0f;
                    float powerDelivered = BitConverter.ToInt32(d_GetTuningLogContents.ReceivedData, j + 12) / 100.0f;

                    // The entry is added only after the terminator check, so the all-zero end
                    // marker never appears in the list.
                    entries.Add(new TuningLogEntry(frequency, time, powerSetpoint, powerDelivered));
                }
            }

            // This is reached only when all 64 blocks are full, giving 512 entries with no
            // terminator found.
            return 0;
        }

        // The state-selecting form of the tuning-log read. Entries are decoded and the end of the
        // log is detected exactly as in the overload without a state.
        public virtual int GetTuningLogContents(ushort state, ref List<TuningLogEntry> entries)
        {
            entries.Clear();
            // This is the same paging as the overload without a state. Here the state word is sent
            // after the block index in every request.
            for (ushort i = 0; i < 64; i++)
            {
                AEBusCmdData d_GetTuningLogContents = new AEBusCmdData((byte)0xCF);
                d_GetTuningLogContents.SubCommand = 1;
                d_GetTuningLogContents.WriteUShort(i);
                // The same state word goes with all 64 block requests, so one call reads a single
                // state's log.
                d_GetTuningLogContents.WriteUShort(state);

                int status = Comm.Execute(d_GetTuningLogContents, true);
                if (status != 0)
                    return status;

                // 32 32-bit integers composed of 8 repeating groups of frequency, timestamp, power setpoint, power delivered
                // timestamp is in milliseconds. power values are sent as 32 bit ints in hundredths, need to convert to a float
                for (int j = 0; j < 128; j += 16)
                {
                    uint frequency = BitConverter.ToUInt32(d_GetTuningLogContents.ReceivedData, j);
                    uint time = BitConverter.ToUInt32(d_GetTuningLogContents.ReceivedData, j + 4);

                    // The end marker is checked the same way, both words zero, and it ends the
                    // whole read with success.
                    if (frequency == 0 && time == 0)
                        return status;

                    float powerSetpoint = BitConverter.ToInt32(d_GetTuningLogContents.ReceivedData, j + 8) / 100.0f;
                    float powerDelivered = BitConverter.ToInt32(d_GetTuningLogContents.ReceivedData, j + 12) / 100.0f;

                    entries.Add(new TuningLogEntry(frequency, time, powerSetpoint, powerDelivered));
                }
            }

            // Reaching the end means 512 entries were read with no end marker.
            return 0;
        }

        // Reads the performance-monitor statistics with command 0xCF, subcommand 4, as 32-bit
        // values. The caller must pass a non-null array, since its Length is read before any
        // replacement.
        public virtual int GetPerformanceMonitorStatistics(ref uint[] statistics)
        {
            AEBusCmdData d_GetPerformanceMonitorStatistics = new AEBusCmdData((byte)0xCF);
            d_GetPerformanceMonitorStatistics.SubCommand = 4;
            // The word 1 is the only request payload after the subcommand.
            d_GetPerformanceMonitorStatistics.WriteUShort(1);

            int status = Comm.Execute(d_GetPerformanceMonitorStatistics, true);
            if (status != 0)
                return status;

            // The array is only replaced when it is too short for the reply. A longer caller array
            // is reused, and its entries past the reply keep their old values. Each statistic
            // takes 4 bytes, so a 40-byte reply fills 10 entries.
            if (statistics.Length < d_GetPerformanceMonitorStatistics.ReceivedDataLength / 4)
                statistics = new uint[d_GetPerformanceMonitorStatistics.ReceivedDataLength / 4];

            // A trailing 1 to 3 bytes in the reply would make the last read run past the reply
            // length. The loop depends on the reply length being a multiple of 4.
            for (int i = 0; i < d_GetPerformanceMonitorStatistics.ReceivedDataLength; i += 4)
            {
                // For example, at i = 8 the entry statistics[2] is read from reply bytes 8 to 11.
                statistics[i / 4] = BitConverter.ToUInt32(d_GetPerformanceMonitorStatistics.ReceivedData, i);
            }

            // On success the array holds ReceivedDataLength / 4 fresh values from index 0. On
            // failure the caller's array is returned untouched with the nonzero status.
            return status;
        }
    }
}
