/*
 * Builds AE Bus commands for the generator and sends each one through Comm.Execute, returning that
 * call's integer status unchanged. Every Set method sends command 118 with a subcommand that picks
 * the parameter, followed by a payload written field by field in the order the device reads it.
 * Several subcommands start the payload with a selector or state code, so one subcommand can carry
 * several settings. The Get methods send their own command numbers and return early on any status
 * other than AEErrorCode.Success. On success they decode ReceivedData into their ref or out
 * arguments. Each method builds a fresh command object and the methods share nothing but Comm, so
 * they need no particular call order.
 */
using System;
using System.Text;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.SmithChart;
using VFP.Forms.DataLogging;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;
using System.Data;

namespace VFP.Devices
{
    /// <summary>
    /// Functionality common to the Variable Frequency Generator (VFG)
    /// </summary>
    /// <remarks>
    /// Not all command apply to each version of firmware. A firmware version can only use subset of the full command list.
    /// </remarks>
    internal partial class Device_7434687_B00 : 
        AEDevice,

        IPowerOnOff,
        IFrequencyReadoutSingleDualPulsing,
        IPowerReadoutSingleDualPulsing,
        IRegulationModeMultiLevelPulsing,
        IRegulationMode,
        IControlMode,
        ISetpoint,
        ISetpointDualLevelPulsing,
        IExternalReadbackBias,
        IUnitInfo,
        IGeneratorReadings,
        IFenneRo,
        IProcessStatus,
        IFaultsWarnings,
        IBasicViewDualPulsing,
        IBasicViewStandard,
        ISerialPort, 
        INetwork, 
        IWatchdog, 
        IPowerLimitsCorrectionCoeff, 
        IPowerLimits, 
        ISetPointRampingMultiLevelPulsing, 
        IRampingMemoryMode, 
        IRealTimeClock, 
        IRecipe, 
        IEditRecipeDualPulsing,
        IEditRecipe,
        IPINReadOnly, 
        IArcConfiguration, 
        IArcStatus, 
        ICexControl, 
        IUserReadbackFilterConfig, 
        IUserCardLowScale, 
        IPulsingMode, 
        IPulsingParameters,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput, 
        IPulseMeasurementDelays, 
        IPulsingCapabilities,
        IMeasuredPulsingParameters, 
        IPulseWarningErrorThreshold, 
        IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsing,
        IFrequencyEdgeRampingDualPulsing,
        IFastIgnition, 
        IFastIgnitionTuning, 
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic, 
        ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing, 
        IIgnitionMode, 
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep, 
        IFrequencyStepGain, 
        IFrequencyTuningModeVarToFixedSolo, 
        IDualPulsingParamConsolidated,
        ISmithChart, 
        ICustomerInternalDataLogging, 
        ILogging, 
        IMonitor, 
        IStatisticsDisplay, 
        IStatisticsParametersDualPulsingTimeWindow,
        IFastDAQ, 
        IPINEdit, 
        ILoopOperation, 
        IDACSlider, 
        IMotherboardOnboardADC, 
        IMainBoostADC, 
        IBuckADC, 
        IRFControlADC, 
        IMeasurementData, 
        IMeasurementCorrectionFactors, 
        IUserCardBase, 
        IInputLatchData, 
        IOutputLatchData, 
        IUserCardSetpointInput, 
        IUserCardDCBiasInput, 
        IForwardPowerDAC, 
        IReflectedPowerDAC, 
        IDeliveredPowerDAC, 
        IColdplateWaterThermistor, 
        IBoostThermistor, 
        IBuckThermistor, 
        IRFControlThermistor, 
        IRegisterEditor, 
        IDCSectionFPGA, 
        IMaskedFaultsNV, 
        IPerformanceMonitorStatistics, 
        IFanOperation4, 
        IFanSpeed4SingleCommand, 
        IFanAirFlow, 
        ILEDPanel, 
        IACLine3Phase, 
        IDCVoltageCurrent, 
        IBuckLEM, 
        IPhaseOffsetCalibration, 
        IOutputAmplitudeScaleFactor, 
        IOutputPhaseCalibrationValue, 
        IDCFaultLog, 
        IEEPROMDigitalSignature, 
        IEEPROM, 
        ITuningLogDualPulsing,
        ITuningLog,
        ISweepLog,
        IResetStatistics,
        IDataLogging, 
        IInternalLogging, 
        ILoggingEvent, 
        ICommunicationLogging, 
        IAutoRunDualPulsing,
        IAutoRun,
        IEasyButton



    {

        // Sends subcommand 4 of command 118 with the gain as the only payload value. The value is
        // not range-checked here, and Comm.Execute's status is returned as is.
        public virtual int SetStepDownGain(ushort gain)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);
            cmd.SubCommand = 4;
            cmd.WriteUShort(gain);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Gamma Threshold High
        /// </summary>
        /// <param name="threshold">VSWR
        /// 1.0 to 2.0
        /// </param>
        /// <returns>AE_CMD_002_0000 for Success</returns>
        public virtual int SetGammaThresholdHigh(ushort threshold)
        {
            // Single-value form of subcommand 6. Only the threshold is written, with no state code
            // in front of it, so the device gets a shorter payload than the two-argument overload
            // below sends.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);
            cmd.SubCommand = 6;
            cmd.WriteUShort(threshold);
            return Comm.Execute(cmd);
        }

        // State-qualified form of subcommand 6. The caller's state is turned into a code written
        // ahead of the threshold: 0 becomes 2, 1 becomes 1, and any other value becomes 3. For
        // example, state 0 with threshold 150 sends the pair 2, 150.
        public virtual int SetGammaThresholdHigh(int state, ushort threshold)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);
            cmd.SubCommand = 6;
            if (state == 0) cmd.WriteUShort(2);
            else if (state == 1) cmd.WriteUShort(1);
            else cmd.WriteUShort(3);

            // The threshold must follow the state code, because the device reads the payload by
            // position.
            cmd.WriteUShort(threshold);
            return Comm.Execute(cmd);
        }


        /// <summary>
        /// Gamma Threshold Low
        /// </summary>
        /// <param name="threshold">VSWR
        /// 1.0 to 2.0
        /// </param>
        /// <returns>AE_CMD_002_0000 for Success</returns>
        public virtual int SetGammaThresholdLow(ushort threshold)
        {
            // Subcommand 7 mirrors subcommand 6 for the low threshold and, in this overload,
            // carries no state code.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);
            cmd.SubCommand = 7;
            cmd.WriteUShort(threshold);
            return Comm.Execute(cmd);
        }

        // Uses the same state mapping as the high-threshold overload (0 to 2, 1 to 1, anything
        // else to 3). For example, state 5 with threshold 120 sends 3, 120.
        public virtual int SetGammaThresholdLow(int state, ushort threshold)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);
            cmd.SubCommand = 7;
            if (state == 0) cmd.WriteUShort(2);
            else if (state == 1) cmd.WriteUShort(1);
            else cmd.WriteUShort(3);

            cmd.WriteUShort(threshold);
            return Comm.Execute(cmd);
        }


        /// <summary>
        /// Set Maximum tuning Count
        /// </summary>
        /// <param name="count">Maximum tuning Count for tuning high and low separately before fault
        /// 1 to 164
        /// </param>
        /// <returns>AE_CMD_002_0000 for Success</returns>
        public virtual int SetMaxTuningCount(ushort count)
        {
            // Subcommand 8 with the count as its only payload value. The documented range of 1 to
            // 164 is not enforced here.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);
            cmd.SubCommand = 8;
            cmd.WriteUShort(count);
            return Comm.Execute(cmd);
        }

        // Shares subcommand 8 with SetMaxTuningCount but appends a signed 1 after the count. That
        // trailing value is the only difference between the two requests; dropping it would turn
        // this into the non-pulsing form.
        public virtual int SetMaxTuningCountPulsing(ushort count)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);
            cmd.SubCommand = 8;
            cmd.WriteUShort(count);
            cmd.WriteShort(1);

            return Comm.Execute(cmd);
        }
        

        /// <summary>
        /// Set Ignition Mode
        /// </summary>
        /// <returns>AE_CMD_002_0000 for Success</returns>
        public virtual int SetIgnitionMode(ushort mode)
        {
            // Subcommand 15. The mode is passed to the device without any validation.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);
            cmd.SubCommand = 15;
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Set CEX Lock Mode
        /// </summary>
        /// <param name="LockMode">CEX Lock Mode    0 = CEX/Master
        ///                                         1 = CEX/Slave
        /// </param>
        /// <returns>AE_CMD_002_0000 for Success</returns>
        public virtual int SetCexLockMode(ushort LockMode)
        {
            // Subcommand 16. The lock mode goes as a 16-bit unsigned field; values other than the
            // two documented ones are not rejected here.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);
            cmd.SubCommand = 16;
            cmd.WriteUShort(LockMode);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Set CEX Scan Step Size
        /// </summary>
        /// <param name="stepSize">CEX Scan Step Size
        ///                        1 to 500000 
        /// </param>
        /// <returns>AE_CMD_002_0000 for Success</returns>
        public virtual int SetScanStepSize(uint stepSize)
        {
            // Subcommand 17 is written with WriteUInt rather than WriteUShort. The documented
            // upper bound of 500000 is larger than a ushort can hold (65535), so a 32-bit field is
            // required.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);
            cmd.SubCommand = 17;
            cmd.WriteUInt(stepSize);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Set CEX OutputMode
        /// </summary>
        /// <param name="OutputMode">CEX OutputMode:
        ///                       0 = Disable,
        ///                       1 = Enable
        /// </param>
        /// <returns>AE_CMD_002_0000 for Success</returns>
        public virtual int SetCexOutputMode(ushort OutputMode)
        {
            // Subcommand 20 with the output mode as its only payload value.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);
            cmd.SubCommand = 20;
            cmd.WriteUShort(OutputMode);
            return Comm.Execute(cmd);
        }


        /// <summary>
        /// Set Tuning Step Time
        /// </summary>
        /// <param name="time">Tuning Step Time in us
        /// </param>
        /// <returns>AE_CMD_002_0000 for Success</returns>
        public virtual int SetTuningStepTime(ushort time)
        {
            // Subcommand 22 without a state code, for callers that are not state-specific.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);
            cmd.SubCommand = 22;
            cmd.WriteUShort(time);
            return Comm.Execute(cmd);
        }

        // Applies the same state-to-code mapping before the time: 0 to 2, 1 to 1, anything else to
        // 3. For example, state 1 with time 40 sends 1, 40.
        public virtual int SetTuningStepTime(int state, ushort time)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);
            cmd.SubCommand = 22;
            if (state == 0) cmd.WriteUShort(2);
            else if (state == 1) cmd.WriteUShort(1);
            else cmd.WriteUShort(3);
            cmd.WriteUShort(time);
            return Comm.Execute(cmd);
        }



        /// <summary>
        /// Set Tuning Gain Delay
        /// </summary>
        /// <param name="delay">Tuning Gain Delay in two-microsecond intervals. 
        ///  A value of 128 creates a delay of 256 microseconds. A value of 0 effectively intubates stepping.
        /// </param>
        /// <returns>AE_CMD_002_0000 for Success</returns>
        public virtual int SetTuningGainDelay(ushort delay)
        {
            // Subcommand 23. Using the two-microsecond unit from the summary, a value of 64 gives
            // 128 microseconds and 500 gives 1000 microseconds.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);
            cmd.SubCommand = 23;
            cmd.WriteUShort(delay);
            return Comm.Execute(cmd);
        }


        /// <summary>
        /// Set Output Phase Offset
        /// </summary>
        /// <param name="OutputPhaseOffset">Output Phase Offset
        ///                        0 to 4095    
        /// </param>
        /// <returns>AE_CMD_002_0000 for Success</returns>
        public virtual int SetOutputPhaseOffset(ushort OutputPhaseOffset)
        {
            // Subcommand 44. The offset is sent as given with no clamping, so values above the
            // documented 4095 reach the device unchanged.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);
            cmd.SubCommand = 44;
            cmd.WriteUShort(OutputPhaseOffset);
            return Comm.Execute(cmd);
        }


        /// <summary>
        /// Set User Power Correction Coefficient
        /// </summary>
        /// <param name="coeff">User Power Correction Coefficient
        ///                        -1000 to 1000
        /// </param>
        /// <returns>AE_CMD_002_0000 for Success</returns>
        public virtual int SetUserPowerCorrectionCoefficient(short coeff)
        {
            // Subcommand 45 is written with WriteShort, so negative coefficients down to the
            // documented -1000 keep their sign.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);
            cmd.SubCommand = 45;
            cmd.WriteShort(coeff);
            return Comm.Execute(cmd);
        }

        // Subcommand 51 with the memory mode as its only payload value.
        public virtual int SetFixedFrequencyMemoryMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);
            cmd.SubCommand = 51;
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd);
        }


        // Subcommand 52. SetDualPulsingControls writes its own field marked as variable-to-fixed
        // tuning mode, and that field is always zero there, independent of this call.
        public virtual int SetVariableToFixedTuningMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);
            cmd.SubCommand = 52;
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd);
        }


        /// <summary>
        /// This command allows the hardware filter to User Readback be adjusted by setting a filter time constant
        /// </summary>
        /// <param name="UserFilterTimeConstant">In units of 1/128 msecond</param>
        /// <returns>AE_CMD_002_0000 for Success</returns>
        public virtual int SetUserReadbackFilterConfig(byte UserReadbackDAC, uint UserFilterTimeConstant)
        {
            // Subcommand 53 writes one byte selecting the readback DAC, then a 32-bit time
            // constant. At 1/128 ms per unit, 128 gives 1 ms and 64 gives 0.5 ms.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);
            cmd.SubCommand = 53;
            cmd.WriteByte(UserReadbackDAC);
            cmd.WriteUInt(UserFilterTimeConstant);
            return Comm.Execute(cmd);
        }



        // Sends the whole dual-pulsing configuration as one subcommand 54 request. The payload is
        // a leading signed 1, the enable flag, duty cycle and pulse frequency, then the state-one
        // block, then the state-zero block. Each block holds sync delay, setpoint, regulation
        // mode, two zero fields, auto-frequency-tuning flag, fixed frequency and tuning start
        // frequency. The device reads by position, so the write order must not change.
        public virtual int SetDualPulsingControls(ushort pulsingEnabled, ushort pulsingDutyCycle,
            uint pulsingFrequency,
            uint stateOneSyncDelay, uint stateOneSetpoint, ushort stateOneRegulationMode,
            ushort stateOneAutoFreqTuning, uint stateOneFixedFreq, uint stateOneTuningStartFreq,
            uint stateZeroSyncDelay, uint stateZeroSetpoint, ushort stateZeroRegulationMode,
            ushort stateZeroAutoFreqTuning, uint stateZeroFixedFreq, uint stateZeroTuningStartFreq
            )
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);
            cmd.SubCommand = 54;
            cmd.WriteShort(1);
            cmd.WriteUShort(pulsingEnabled);
            cmd.WriteUShort(pulsingDutyCycle);
            cmd.WriteUInt(pulsingFrequency);
            cmd.WriteUInt(stateOneSyncDelay);
            cmd.WriteUInt(stateOneSetpoint);
            cmd.WriteUShort(stateOneRegulationMode);
            // These two zeros are written regardless of the arguments. The second is the field
            // marked variable-to-fixed tuning mode, so this method always sends 0 there.
            cmd.WriteUShort(0);
            cmd.WriteUShort(0);          //Variable to Fixed Frequency Tuning Mode
            cmd.WriteUShort(stateOneAutoFreqTuning);

            cmd.WriteUInt(stateOneFixedFreq);
            cmd.WriteUInt(stateOneTuningStartFreq);
            // The state-zero block starts here and repeats the state-one layout field for field.
            cmd.WriteUInt(stateZeroSyncDelay);
            cmd.WriteUInt(stateZeroSetpoint);
            cmd.WriteUShort(stateZeroRegulationMode);
            cmd.WriteUShort(0);
            cmd.WriteUShort(0);          //Variable to Fixed Frequency Tuning Mode
            cmd.WriteUShort(stateZeroAutoFreqTuning);
            cmd.WriteUInt(stateZeroFixedFreq);
            cmd.WriteUInt(stateZeroTuningStartFreq);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// This command allows the Fast DAQ Memory Type to be Selected.
        /// </summary>
        /// <param name="type">
        ///     0 Auto Type (Freeze Data at Scan End)
        ///     1 Scan Type (Scan Readbacks at no delay)
        /// </param>
        /// <returns>AE_CMD_002_0000 for Success</returns>
        public virtual int SetFastDAQMemoryType(ushort type)
        {
            // Subcommand 55 is shared by four Fast DAQ settings, and the first ushort selects
            // which one: 1 memory type, 2 trigger source, 3 trigger position, 4 sample rate.
            // Selectors 1 to 3 are followed by a ushort value and a trailing zero ushort.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);
            cmd.SubCommand = 55;
            cmd.WriteUShort(1);
            cmd.WriteUShort(type);
            cmd.WriteUShort(0);
            return Comm.Execute(cmd);
        }


        public virtual int SetFastDAQTriggerSource(ushort source)
        {
            // Selector 2 uses the same three-field layout as the memory type: selector, value,
            // trailing zero.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);
            cmd.SubCommand = 55;
            cmd.WriteUShort(2);
            cmd.WriteUShort(source);
            cmd.WriteUShort(0);
            return Comm.Execute(cmd);
        }

        public virtual int SetFastDAQTriggerPosition(ushort position)
        {
            // Selector 3, same layout. The position is not range-checked here.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);
            cmd.SubCommand = 55;
            cmd.WriteUShort(3);
            cmd.WriteUShort(position);
            cmd.WriteUShort(0);
            return Comm.Execute(cmd);
        }

        public virtual int SetFastDAQSampleRate(uint rate)
        {
            // Selector 4 differs from the other three: the rate is a 32-bit value and no trailing
            // zero follows it.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);
            cmd.SubCommand = 55;
            cmd.WriteUShort(4);
            cmd.WriteUInt(rate);
            return Comm.Execute(cmd);
        }


        public virtual int SetFastDAQControl(bool acquireData, bool forceTrigger, bool stopAcquisition)
        {
            // Subcommand 56 packs three flags into one ushort: bit 0 acquire, bit 1 force trigger,
            // bit 2 stop. Acquire and force with no stop gives 0x0003, all false sends 0, and
            // acquire with stop sends 0x0005. Combinations are not checked against each other.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);
            cmd.SubCommand = 56;
            ushort bits = 0;
            if (acquireData) bits |= 0x0001;
            if (forceTrigger) bits |= 0x0002;
            if (stopAcquisition) bits |= 0x0004;
            cmd.WriteUShort(bits);
            return Comm.Execute(cmd);
        }


        /// <summary>
        /// This command allows the Power Edge Ramp times to be set
        /// </summary>
        public virtual int SetPowerEdgeRampTime(ushort state1Time, ushort state0Time)
        {
            // Subcommand 58 takes the state-one time first, then the state-zero time, then a zero
            // ushort. Swapping the arguments swaps which state each ramp time applies to.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);
            cmd.SubCommand = 58;
            cmd.WriteUShort(state1Time);
            cmd.WriteUShort(state0Time);
            cmd.WriteUShort(0);
            return Comm.Execute(cmd);
        }







        /// <summary>
        /// Set Fast Ignition Sweep Time
        /// </summary>
        /// <param name="SweepTime">Fast Ignition Sweep Time in milliseconds 
        ///                        10 to 30000 
        /// </param>
        /// <returns>AE_CMD_002_0000 for Success</returns>
        public virtual int SetFastIgnitionSweepTime(ushort SweepTime)
        {
            // Subcommand 62. A ushort reaches 65535, which covers the documented maximum of 30000
            // ms; the range itself is not enforced.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);
            cmd.SubCommand = 62;
            cmd.WriteUShort(SweepTime);
            return Comm.Execute(cmd);
        }


        /// <summary>
        /// Set Fast Ignition Ramp Time
        /// </summary>
        /// <param name="RampTime">Fast Ignition Ramp Time in microseconds 
        ///                        100 to 30000 
        /// </param>
        /// <returns>AE_CMD_002_0000 for Success</returns>
        public virtual int SetFastIgnitionRampTime(ushort RampTime)
        {
            // Subcommand 63 with the ramp time as its only payload value, sent without range
            // checking.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);
            cmd.SubCommand = 63;
            cmd.WriteUShort(RampTime);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// This command allows the Frequency Edge Ramp times to be set
        /// </summary>
        public virtual int SetFrequencyEdgeRampTime(ushort state1Time, ushort state0Time)
        {
            // Subcommand 64 uses the same three-field layout as the power edge ramp (state one,
            // state zero, trailing zero).
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);
            cmd.SubCommand = 64;
            cmd.WriteUShort(state1Time);
            cmd.WriteUShort(state0Time);
            cmd.WriteUShort(0);
            return Comm.Execute(cmd);
        }



        /// <summary>
        /// This command allows the Statistics time window to be set.
        /// </summary>
        /// <param name="window">StatisticsTime Window in Milliseconds</param>
        /// <returns>AE_CMD_002_0000 for Success</returns>
        public virtual int SetStatisticsTimeWindow(ushort window)
        {
            // Subcommand 68. The ushort parameter caps the window at 65535 ms.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);
            cmd.SubCommand = 68;
            cmd.WriteUShort(window);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// This command allows the Pulse Frequency Warning thresholds to be set
        /// </summary>
        /// <returns>AE_CMD_002_0000 for Success</returns>
        public virtual int SetPulseFrequencyWarningThreshold(ushort threshold)
        {
            // Subcommand 69 carries both pulse warning thresholds, picked by the leading ushort: 1
            // here for pulse frequency, 2 in the next method for duty cycle.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);
            cmd.SubCommand = 69;
            cmd.WriteUShort(1);
            cmd.WriteUShort(threshold);
            return Comm.Execute(cmd);
        }


        public virtual int SetPulseDutyCycleWarningThreshold(ushort threshold)
        {
            // Selector 2 of subcommand 69, followed by the duty-cycle threshold.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);
            cmd.SubCommand = 69;
            cmd.WriteUShort(2);
            cmd.WriteUShort(threshold);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// This command allows the Pulse Frequency and Duty Cycle sample count to be set.
        /// </summary>
        /// <param name="count">Number of samples to average for Statistics PFM, and %DC fields</param>
        /// <returns>AE_CMD_002_0000 for Success</returns>
        public virtual int SetStatisticsPulseFreqDutySampleCount(ushort count)
        {
            // Subcommand 71 with the averaging sample count as its only payload value.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);
            cmd.SubCommand = 71;
            cmd.WriteUShort(count);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// This command allows the low output scale factor of the user card in pulsing modes to be adjusted.
        /// </summary>
        /// <param name="UserCardLowScale">range is above -1% and below 99%</param>
        /// <returns>AE_CMD_002_0000 for Success</returns>
        public virtual int SetUserCardLowScale(ushort UserCardLowScale)
        {
            // Subcommand 72 with the scale value sent unchanged as a ushort.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);
            cmd.SubCommand = 72;
            cmd.WriteUShort(UserCardLowScale);
            return Comm.Execute(cmd);
        }

        // Subcommand 73 maps state differently from the tuning setters. State 1 becomes 1, and
        // every other value, including 0, becomes 2. So state 0 and state 2 produce the same
        // request.
        public virtual int SetStatisticsPulseMaskTime(int state, ushort time)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);
            cmd.SubCommand = 73;
            if (state == 1)
                cmd.WriteUShort(1);
            else
                cmd.WriteUShort(2);

            cmd.WriteUShort(time);
            return Comm.Execute(cmd);
        }

        public virtual int SetStatisticsSampleRate(ushort rate)
        {
            // Subcommand 74 always writes the constant 1 before the rate, so callers cannot select
            // any other entry.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);
            cmd.SubCommand = 74;
            cmd.WriteUShort(1);
            cmd.WriteUShort(rate);
            return Comm.Execute(cmd);
        }

        public virtual int SetStatisticsSampleCount(ushort count)
        {
            // Subcommand 75 uses the same fixed leading 1 before the count.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);
            cmd.SubCommand = 75;
            cmd.WriteUShort(1);
            cmd.WriteUShort(count);
            return Comm.Execute(cmd);
        }

        public virtual int SetFastIgnitionStartDelay(uint delay)
        {
            // Subcommand 76 is shared by three fast ignition settings, picked by the leading
            // ushort: 1 start delay, 2 maximum tuning count, 3 tuning step time. Each is followed
            // by a 32-bit value.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);
            cmd.SubCommand = 76;
            cmd.WriteUShort(1);
            cmd.WriteUInt(delay);
            return Comm.Execute(cmd);
        }

        public virtual int SetFastIgnitionMaxTuningCount(uint count)
        {
            // Selector 2 of subcommand 76, followed by the count as a 32-bit value.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);
            cmd.SubCommand = 76;
            cmd.WriteUShort(2);
            cmd.WriteUInt(count);
            return Comm.Execute(cmd);
        }

        public virtual int SetFastIgnitionTuningStepTime(uint time)
        {
            // Selector 3 of subcommand 76, followed by the step time as a 32-bit value.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);
            cmd.SubCommand = 76;
            cmd.WriteUShort(3);
            cmd.WriteUInt(time);
            return Comm.Execute(cmd);
        }


        public virtual int SetPulsingMeasurementDelays(ushort minimum, ushort maximum, ushort inflection)
        {
            // Subcommand 77 writes minimum, maximum and inflection in that order. Nothing here
            // checks that minimum is at most maximum or that the inflection lies between them.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);
            cmd.SubCommand = 77;
            cmd.WriteUShort(minimum);
            cmd.WriteUShort(maximum);
            cmd.WriteUShort(inflection);
            return Comm.Execute(cmd);
        }




        /// <summary>
        /// This command allows the Capture Mode to be set
        /// </summary>
        /// <returns>AE_CMD_002_0000 for Success</returns>
        public virtual int SetInternalDataLoggingCaptureModeCustomer(uint mode)
        {
            // Subcommand 120 is shared by the internal data logging controls, picked by the
            // leading ushort: 0 capture mode, 1 timebase, 2 reset. Each is followed by a 32-bit
            // value.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);
            cmd.SubCommand = 120;
            cmd.WriteUShort(0);
            cmd.WriteUInt(mode);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// This command allows the Internal Data Logging Timebase to be set.
        /// </summary>
        /// <returns>AE_CMD_002_0000 for Success</returns>
        public virtual int SetInternalDataLoggingTimeBaseCustomer(uint timeBase)
        {
            // Selector 1 of subcommand 120, followed by the timebase.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);
            cmd.SubCommand = 120;
            cmd.WriteUShort(1);
            cmd.WriteUInt(timeBase);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// This command allows the Internal Data Logging Reset to be implemented.
        /// </summary>
        /// <returns>AE_CMD_002_0000 for Success</returns>
        public virtual int ResetInternalDataLogCustomer()
        {
            // The reset uses selector 2 with a zero 32-bit value, so its payload has the same
            // shape as the other two selectors.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);
            cmd.SubCommand = 120;
            cmd.WriteUShort(2);
            cmd.WriteUInt((uint)0);
            return Comm.Execute(cmd);
        }

        public virtual int ResetFaultLog()
        {
            // Subcommand 123 with a single zero ushort as its whole payload.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);
            cmd.SubCommand = 123;
            cmd.WriteUShort(0);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// This command allows to clear any active faults.
        /// </summary>
        /// <returns>AE_CMD_002_0000 for Success</returns>
        public virtual int ClearFaults()
        {
            // Command 119 is sent with no payload at all.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(119);
            return Comm.Execute(cmd);
        }
        /// <summary>
        /// Reset a specific Statistics
        /// </summary>
        /// <param name="index">index of the statistics to reset</param>
        /// <returns>AE_CMD_002_0000 for Success</returns>
        public virtual int ResetStatistics(ushort index)
        {
            // Command 126 with the statistic index as its only payload value. The index is not
            // checked here.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(126);
            cmd.WriteUShort(index);
            return Comm.Execute(cmd);
        }







        // Command 130 takes a byte selector that picks which identification string comes back: 3
        // here, 4 through 10 in the methods below. On failure the method returns before assigning,
        // so firmwareNum keeps the value the caller passed in.
        public virtual int GetColdFireBootloaderFirmwareNumber(ref string firmwareNum)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(130);
            cmd.WriteByte(3);
            int error = Comm.Execute(cmd);
            if (error != (int)AEErrorCode.Success)
            {
                return error;
            }

            // Only ReceivedDataLength bytes are decoded, so anything past the reply in the buffer
            // is ignored, and a zero length gives an empty string. Encoding.Default depends on the
            // runtime: the ANSI code page on .NET Framework, UTF-8 on .NET Core and later. Trim
            // removes surrounding whitespace.
            firmwareNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, (int)cmd.ReceivedDataLength).Trim();

            return error;
        }

        public virtual int GetCommCardAppFirmwareNumber(ref string firmwareNum)
        {
            // Selector 4 of command 130, decoded and trimmed the same way as selector 3.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(130);
            cmd.WriteByte(4);
            int error = Comm.Execute(cmd);
            if (error != (int)AEErrorCode.Success)
            {
                return error;
            }

            firmwareNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, (int)cmd.ReceivedDataLength).Trim();

            return error;
        }

        public virtual int GetCommCardBootloaderFirmwareNumber(ref string firmwareNum)
        {
            // Selector 5, with the same decoding and the same early return that leaves the ref
            // string untouched.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(130);
            cmd.WriteByte(5);
            int error = Comm.Execute(cmd);
            if (error != (int)AEErrorCode.Success)
            {
                return error;
            }

            firmwareNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, (int)cmd.ReceivedDataLength).Trim();

            return error;
        }

        public virtual int GetCommCardFPGAFirmwareNumber(ref string firmwareNum)
        {
            // Selector 6, same request and decoding pattern.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(130);
            cmd.WriteByte(6);
            int error = Comm.Execute(cmd);
            if (error != (int)AEErrorCode.Success)
            {
                return error;
            }

            firmwareNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, (int)cmd.ReceivedDataLength).Trim();

            return error;
        }

        public virtual int GetDCControlMainFPGAPartNumber(ref string partNum)
        {
            // Selector 7 returns a part number instead of a firmware number, but the request and
            // decoding are identical.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(130);
            cmd.WriteByte(7);
            int error = Comm.Execute(cmd);
            if (error != (int)AEErrorCode.Success)
            {
                return error;
            }

            partNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, (int)cmd.ReceivedDataLength).Trim();

            return error;
        }

        public virtual int GetDCControlBoostFPGAPartNumber(ref string partNum)
        {
            // Selector 8, same pattern.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(130);
            cmd.WriteByte(8);
            int error = Comm.Execute(cmd);
            if (error != (int)AEErrorCode.Success)
            {
                return error;
            }

            partNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, (int)cmd.ReceivedDataLength).Trim();

            return error;
        }

        public virtual int GetDCControlBuckFPGAPartNumber(ref string partNum)
        {
            // Selector 9, same pattern.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(130);
            cmd.WriteByte(9);
            int error = Comm.Execute(cmd);
            if (error != (int)AEErrorCode.Success)
            {
                return error;
            }

            partNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, (int)cmd.ReceivedDataLength).Trim();

            return error;
        }

        public virtual int GetRFControlFPGAPartNumber(ref string partNum)
        {
            // Selector 10, same pattern.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(130);
            cmd.WriteByte(10);
            int error = Comm.Execute(cmd);
            if (error != (int)AEErrorCode.Success)
            {
                return error;
            }

            partNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, (int)cmd.ReceivedDataLength).Trim();

            return error;
        }

        /// <summary>
        /// This command returns the value of the phase offset
        /// </summary>
        public virtual int GetCexPhaseOffset(ref ushort PhaseOffset)
        {
            // Command 132 with selector byte 0. The reply's first two bytes are read as a UInt16
            // in the machine's byte order, which is what BitConverter uses.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(132);
            cmd.WriteByte(0);
            int error = Comm.Execute(cmd);
            if (error != (int)AEErrorCode.Success)
            {
                return error;
            }

            // If the reply is shorter than two bytes, BitConverter throws an exception instead of
            // the method returning an error code.
            PhaseOffset = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);


            return error;
        }

        public virtual int GetTuningTimeout(ref uint time)
        {
            // Command 138 with selector 0 returns only the timeout, read as a UInt32 from bytes 0
            // to 3.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(138);
            cmd.WriteByte(0);
            int error = Comm.Execute(cmd);
            if (error != (int)AEErrorCode.Success)
            {
                return error;
            }

            time = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return error;
        }

        public virtual int GetTuningTimeoutValues(ref uint time, ref ushort mode, ref ushort state1Gamma, ref ushort state0Gamma)
        {
            // Selector 1 of command 138 returns a longer reply: bytes 0 to 3 hold the time, 4 to 5
            // the mode, 6 to 7 the state-one gamma and 8 to 9 the state-zero gamma. All four ref
            // arguments are assigned only after a successful status.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(138);
            cmd.WriteByte(1);
            int error = Comm.Execute(cmd);
            if (error != (int)AEErrorCode.Success)
            {
                return error;
            }

            time = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);
            mode = System.BitConverter.ToUInt16(cmd.ReceivedData, 4);
            state1Gamma = System.BitConverter.ToUInt16(cmd.ReceivedData, 6);
            state0Gamma = System.BitConverter.ToUInt16(cmd.ReceivedData, 8);

            return error;
        }


        public virtual int GetWatchdogTimer(out ushort timer)
        {
            // An out parameter must be assigned on every path, so the timer is zeroed before the
            // request. On failure the caller gets 0 together with the error code, not its earlier
            // value.
            timer = 0;
            // Command 139 with selector 0. The timer is read from bytes 0 to 1 of the reply.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(139);
            cmd.WriteByte(0);
            int error = Comm.Execute(cmd);
            if (error != (int)AEErrorCode.Success)
            {
                return error;
            }

            timer = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }

        public virtual int GetAEBusTimeOut(out ushort time)
        {
            // Zeroed first for the same out-parameter reason as GetWatchdogTimer.
            time = 0;
            // Command 140 is sent with no payload, and the timeout is read from the first two
            // reply bytes.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(140);
            int error = Comm.Execute(cmd);
            if (error != (int)AEErrorCode.Success)
            {
                return error;
            }

            time = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }





        public virtual int GetMinimumTuningFrequency(ref uint frequency)
        {
            // Command 144 carries no payload. The frequency is the reply's first four bytes as a
            // UInt32, and it is assigned only on success.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(144);
            int error = Comm.Execute(cmd);
            if (error != (int)AEErrorCode.Success)
            {
                return error;
            }
            frequency = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return error;
        }

        public virtual int GetMaximumTuningFrequency(ref uint frequency)
        {
            // Command 145 follows the same no-payload, four-byte reply pattern for the upper
            // tuning limit.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(145);
            int error = Comm.Execute(cmd);
            if (error != (int)AEErrorCode.Success)
            {
                return error;
            }
            frequency = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return error;
        }

        public virtual int GetTuningStartFrequency(ref uint frequency)
        {
            // Command 146 without a selector byte. The two-argument overload below sends the same
            // command with one.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(146);
            int error = Comm.Execute(cmd);
            if (error != (int)AEErrorCode.Success)
            {
                return error;
            }
            frequency = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return error;
        }

        public virtual int GetTuningStartFrequency(int state, ref uint frequency)
        {
            // State 0 writes byte 2 and state 1 writes byte 1. Any other state writes nothing, so
            // the request becomes identical to the one-argument overload; for example, state 2
            // sends a bare command 146.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(146);
            if (state == 0) cmd.WriteByte(2);
            else if (state == 1) cmd.WriteByte(1);

            int error = Comm.Execute(cmd);

            if (error != (int)AEErrorCode.Success)
            {
                return error;
            }
            frequency = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return error;
        }

        public virtual int GetFrequencyMode(ref ushort mode)
        {
            // Command 148 with selector 0. The mode is the reply's first two bytes as a UInt16,
            // assigned only on success.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(148);
            cmd.WriteByte(0);
            int error = Comm.Execute(cmd);
            if (error != (int)AEErrorCode.Success)
            {
                return error;
            }

            mode = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }

    }



}
