using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Text;
using AECommLibrary;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Info;

namespace VFP.Devices
{
    /// <summary>
    /// Class to define the attributes of an VFP Device.
    /// </summary>
    internal partial class Device_7434665_B00 : AEDevice,
        IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing,
        IRegulationModeMultiLevelPulsing, VFP.Forms.Main.Input.IRegulationMode,
        IControlMode, VFP.Forms.Main.Input.ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias,
        IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings,
        VFP.Forms.Main.IBasicViewDualPulsing, 
        VFP.Forms.Main.IBasicViewStandard, 
        VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.Network.INetwork,
        VFP.Forms.Configuration.Watchdog.IWatchdog, IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits,
        VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, 
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.Configuration.Recipe.IRecipe, 
        VFP.Forms.Configuration.IEditRecipeDualPulsing, VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration, VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.CEX.ICexControl, VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, VFP.Forms.Configuration.UserCard.IUserCardLowScale, VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParameters, VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing, VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing, VFP.Forms.Configuration.Pulsing.IPulsingOutput, VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays, VFP.Forms.Configuration.Pulsing.IPulsingCapabilities, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus, VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing, VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, VFP.Forms.Configuration.Frequency.IFastIgnition, VFP.Forms.Configuration.Frequency.IFastIgnitionTuning, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasic, VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IIgnitionMode, VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain, VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo, VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
        VFP.Forms.SmithChart.ISmithChart,
        VFP.Forms.Logging.ILogging, VFP.Forms.Monitor.IMonitor, VFP.Forms.Statistics.IStatisticsDisplay, VFP.Forms.Statistics.IStatisticsParametersDualPulsingTimeWindow, VFP.Forms.FastDAQ.IFastDAQ, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.ControlLoop.ILoopOperation, VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IMainBoostADC, VFP.Forms.Technical.SPIBusADCData.IBuckADC, VFP.Forms.Technical.SPIBusADCData.IBuckADC25, VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors, VFP.Forms.Technical.UserCard.IUserCardBase, VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IUserCardSetpointInput, VFP.Forms.Technical.UserCard.IUserCardDCBiasInput, VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC, VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor, VFP.Forms.Technical.Thermistor.IBoostThermistor, VFP.Forms.Technical.Thermistor.IBuckThermistor, VFP.Forms.Technical.DMA.IRegisterEditor, VFP.Forms.Technical.DMA.IDCSectionFPGA, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, VFP.Forms.Technical.Fan.IFanAirFlow, VFP.Forms.Technical.LEDPanel.ILEDPanel, VFP.Forms.Technical.DCSection.IACLine3Phase, VFP.Forms.Technical.DCSection.IDCVoltageCurrent, VFP.Forms.Technical.DCSection.IBuckLEM, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, VFP.Forms.Technical.DCFaultLog.IDCFaultLog,
        VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM,
        VFP.Forms.TuningLog.ITuningLogDualPulsing, VFP.Forms.TuningLog.ITuningLog,
        VFP.Forms.SweepLog.ISweepLog,
        VFP.Forms.ResetStatistics.IResetStatistics,
        VFP.Forms.DataLogging.IDataLogging, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging,
        VFP.Forms.AutoRun.IAutoRunDualPulsing, VFP.Forms.AutoRun.IAutoRun,
        VFP.Forms.EasyButton.IEasyButton
    {
        #region Methods

        /// <summary>
        /// Set the match/generator step up gain.
        /// </summary>
        /// <param name="gain">Desired match/generator step up gain, 0.0 to 8.999999 (0 to 9,000,000)</param>
        /// <returns>0 if no error is encountered</returns>
        public virtual int SetStepUpGain(ushort gain) {
            // The tuning-parameter command carries many settings, and the sub-command byte selects
            // which one the ushort payload sets.
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.SetFrequencyTuningParameter);
            cmdData.SubCommand = (byte)AECommSetFrequencyParameterSubCommand.StepUpGain;
            cmdData.WriteUShort(gain);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Set the match/generator step down gain.
        /// </summary>
        /// <param name="gain">Desired match/generator step down gain, 0.0 to 8.999999 (0 to 9,000,000)</param>
        /// <returns>0 if no error is encountered</returns>
        public virtual int SetStepDownGain(ushort gain) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.SetFrequencyTuningParameter);
            cmdData.SubCommand = (byte)AECommSetFrequencyParameterSubCommand.StepDownGain;
            cmdData.WriteUShort(gain);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Set the match/generator gamma threshold high.
        /// </summary>
        /// <param name="threshold">Desired match/generator gamma threshold high,
        /// 0.0 to 0.999 (0 to 999)</param>
        /// <returns>0 if no error is encountered</returns>
        virtual public int SetGammaThresholdHigh(ushort threshold)
        {
            // Gamma is sent as a fixed-point integer: 0.25 becomes 250, and the upper limit 0.999
            // becomes 999.
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.SetFrequencyTuningParameter);
            cmdData.SubCommand = (byte)AECommSetFrequencyParameterSubCommand.GammaThresholdHigh;
            cmdData.WriteUShort(threshold);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Set the gamma threshold high for multi level pulsing
        /// </summary>
        /// <param name="state">0 - Standby, 1 - State 1, 2 - State 0.</param>
        /// <param name="threshold">Desired match/generator gamma threshold high,
        /// 0.0 to 0.999 (0 to 999)</param>
        /// <returns>0 if no error is encountered</returns>
        virtual public int SetGammaThresholdHigh(int state, ushort threshold)
        {
            // Multi-level form: the payload is a state-selector word followed by the threshold
            // word, so the two must be written in that order.
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.SetFrequencyTuningParameter);
            cmdData.SubCommand = (byte)AECommSetFrequencyParameterSubCommand.GammaThresholdHigh;

            //! Optional parameter used by pulsed GUI only: state 0=standby, state1, state0
            if (state == 0)
            {
                // The state selector reuses the AEPulse tuning step time codes, the same codes
                // SetTuningStepTime(int, ushort) sends for the same states.
                cmdData.WriteUShort((ushort)AEPulse.TuningStepTimeStandby);
            }
            else if (state == 1)
            {
                cmdData.WriteUShort((ushort)AEPulse.TuningStepTimeState1);
            }
            else
            {
                // Any state other than 0 or 1 (including 2 and negative values) selects state 0
                // here.
                cmdData.WriteUShort((ushort)AEPulse.TuningStepTimeState0);
            }

            // Threshold is scaled by 1000, so a gamma of 0.25 is sent as 250.
            cmdData.WriteUShort(threshold);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Set the match/generator gamma threshold low.
        /// </summary>
        /// <param name="threshold">Desired match/generator gamma threshold low,
        /// 0.0 to 0.999 (0 to 999)</param>
        /// <returns>0 if no error is encountered</returns>
        // This function could be non-virtual since it would be the same for all
        // control modules.  Making it virtual at this time in case we
        // decide that different control modules need to manage the
        // gamma low/high relationship differently.
        virtual public int SetGammaThresholdLow(ushort threshold)
        {
            // Same scaling as the high threshold: 0.1 is sent as 100.
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.SetFrequencyTuningParameter);
            cmdData.SubCommand = (byte)AECommSetFrequencyParameterSubCommand.GammaThresholdLow;
            cmdData.WriteUShort(threshold);
            return Comm.Execute(cmdData, true);
        }


        /// <summary>
        /// Set the gamma low threshold for multi level pulsing.
        /// </summary>
        /// <param name="state">0 - Standby, 1 - State 1, 2 - State 0.</param>
        /// <param name="threshold">Desired gamma threshold low,
        /// 0.0 to 0.999 (0 to 999)</param>
        /// <returns>0 if no error is encountered</returns>
        virtual public int SetGammaThresholdLow(int state, ushort threshold)
        {
            // Same selector-then-threshold layout as the multi-level SetGammaThresholdHigh.
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.SetFrequencyTuningParameter);
            cmdData.SubCommand = (byte)AECommSetFrequencyParameterSubCommand.GammaThresholdLow;
            //! Optional parameter used by pulsed GUI only: state 0=standby, state1, state0
            if (state == 0)
            {
                cmdData.WriteUShort((ushort)AEPulse.TuningStepTimeStandby);
            }
            else if (state == 1)
            {
                cmdData.WriteUShort((ushort)AEPulse.TuningStepTimeState1);
            }
            else
            {
                // Any state value other than 0 or 1 falls through to the state 0 selector.
                cmdData.WriteUShort((ushort)AEPulse.TuningStepTimeState0);
            }

            cmdData.WriteUShort(threshold);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Set the maximum allowed number of attempts to tune the match
        /// </summary>
        /// <param name="count">Desired maximum tuning count</param>
        /// <returns>0 if no error is encountered</returns>
        virtual public int SetMaxTuningCount(ushort count) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.SetFrequencyTuningParameter);
            cmdData.SubCommand = (byte)AECommSetFrequencyParameterSubCommand.TuningAttempts;
            cmdData.WriteUShort(count);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Set the maximum allowed number of attempts to tune the match during pulsing
        /// </summary>
        /// <param name="count">Desired maximum tuning count</param>
        /// <returns>0 if no error is encountered</returns>
        virtual public int SetMaxTuningCountPulsing(ushort count)
        {
            // Shares the TuningAttempts sub-command with SetMaxTuningCount. The extra trailing
            // word of 1 is the only thing that marks this as the pulsing value.
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.SetFrequencyTuningParameter);
            cmdData.SubCommand = (byte)AECommSetFrequencyParameterSubCommand.TuningAttempts;
            cmdData.WriteUShort(count);
            // Written as a signed short after the unsigned count, so the payload is two 16-bit
            // words.
            cmdData.WriteShort(1);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Set the Ignition Mode to Hard Ignition or Soft Ignition
        /// </summary>
        /// <param name="mode">0 - off, 1 - soft, 2 - hard</param>
        /// <returns>0 if no error is encountered</returns>
        virtual public int SetIgnitionMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.SetFrequencyTuningParameter);
            cmdData.SubCommand = (byte)AECommSetFrequencyParameterSubCommand.IgnitionMode;
            cmdData.WriteUShort(mode);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Set the Cex Lock Mode
        /// </summary>
        /// <param name="LockMode">0 - off, 1 - fixed, 2 - dynamic</param>
        /// <returns>0 if no error is encountered</returns>
        public virtual int SetCexLockMode(ushort LockMode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.SetFrequencyTuningParameter);
            cmdData.SubCommand = (byte)AECommSetFrequencyParameterSubCommand.LockMode;
            cmdData.WriteUShort(LockMode);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Set the Cex Scan Step Size
        /// </summary>
        /// <param name="stepSize">0 to 30 (30 to 15000Hz)</param>
        /// <returns>0 if no error is encountered</returns>
        public virtual int SetScanStepSize(uint stepSize)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.SetFrequencyTuningParameter);
            cmdData.SubCommand = (byte)AECommSetFrequencyParameterSubCommand.DeltaScanFrequency;
            // The step size goes out as a 32-bit value, unlike most settings in this class, which
            // are 16-bit.
            cmdData.WriteUInt(stepSize);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Set the voltage that should be output on DA channel.
        /// </summary>
        /// <param name="OutputMode">: 0=Dev, 1=FD, 2=none</param>
        public virtual int SetCexOutputMode(ushort OutputMode)
        {
            AEBusCmdData cexCmdData = new AEBusCmdData((byte)AECommCmd.SetFrequencyTuningParameter);
            cexCmdData.SubCommand = (byte)AECommSetFrequencyParameterSubCommand.OutputMode;
            cexCmdData.WriteUShort(OutputMode);
            return Comm.Execute(cexCmdData, true);
        }


        /// <summary>
        /// Set the VARIABLE tuning control time delay between steps.
        /// </summary>
        /// <param name="time">Desired tuning delay 0.0 to 2.0 sec (0-200)</param>
        /// <returns>0 if no error is encountered</returns>
        virtual public int SetTuningStepTime(ushort time)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.SetFrequencyTuningParameter);
            cmdData.SubCommand = (byte)AECommSetFrequencyParameterSubCommand.TuningStepTime;
            // Time is in hundredths of a second: 0.5 s is sent as 50 and 2.0 s as 200.
            cmdData.WriteUShort(time);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Set the VARIABLE tuning control time delay between steps, including state.
        /// </summary>
        /// <param name="state">Stand-by, state 1, or state 0</param>
        /// <param name="time">Desired tuning delay 0.0 to 2.0 sec (0-200)</param>
        /// <returns>0 if no error is encountered</returns>
        virtual public int SetTuningStepTime(int state, ushort time)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.SetFrequencyTuningParameter);
            // The payload is a state-selector word followed by the time word, in that order.
            cmdData.SubCommand = (byte)AECommSetFrequencyParameterSubCommand.TuningStepTime;

            //! state 0=standby, state1, state0
            if (state == 0)
            {
                cmdData.WriteUShort((ushort)AEPulse.TuningStepTimeStandby);
            }
            else if (state == 1)
            {
                cmdData.WriteUShort((ushort)AEPulse.TuningStepTimeState1);
            }
            else
            {
                // Any state value other than 0 or 1 selects state 0.
                cmdData.WriteUShort((ushort)AEPulse.TuningStepTimeState0);
            }

            cmdData.WriteUShort(time);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Set the VARIABLE tuning control time delay between match and power tuning.
        /// </summary>
        /// <param name="delay">Desired tuning delay 0.0 to 2.0 sec (0-200)</param>
        /// <returns>0 if no error is encountered</returns>
        public virtual int SetTuningGainDelay(ushort delay)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.SetFrequencyTuningParameter);
            cmdData.SubCommand = (byte)AECommSetFrequencyParameterSubCommand.GainDelay;
            // Uses the same hundredths-of-a-second scaling as the tuning step time: 1.5 s is sent
            // as 150.
            cmdData.WriteUShort(delay);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Cex OutputPhaseOffset set [0-360].
        /// </summary>
        /// <returns>0 if no error is encountered</returns>
        public virtual int SetOutputPhaseOffset(ushort OutputPhaseOffset)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.SetFrequencyTuningParameter);
            cmdData.SubCommand = (byte)AECommSetFrequencyParameterSubCommand.PhaseOffset;
            cmdData.WriteUShort(OutputPhaseOffset);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Set the user's power correction coefficient
        /// </summary>
        /// <param name="coeff">coefficient</param>
        /// <returns>0 if no error is encountered</returns>
        virtual public int SetUserPowerCorrectionCoefficient(short coeff)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.SetFrequencyTuningParameter);
            cmdData.SubCommand = (byte)AECommSetFrequencyParameterSubCommand.PowerFactor;
            // A signed value, so negative correction coefficients can be sent.
            cmdData.WriteShort(coeff);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Set the frequency to enter in sub mode fixed or fixed to variable
        /// </summary>
        /// <param name="mode">sub mode</param>
        /// <returns>0 if no error is encountered</returns>
        public virtual int SetFixedFrequencyMemoryMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.SetFrequencyTuningParameter);
            cmdData.SubCommand = (byte)AECommSetFrequencyParameterSubCommand.FixedFrequencyMemoryMode;
            cmdData.WriteUShort(mode);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// In solo instance of VARtoFIX mode set if Fixed or Variable tuning will be used
        /// </summary>
        /// <param name="mode">0 for fixed tuning or 1 for variable tuning</param>
        /// <returns>0 if no error is encountered</returns>
        //! Used by Variable to Fixed tuning
        public virtual int SetVariableToFixedTuningMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.SetFrequencyTuningParameter);
            cmdData.SubCommand = (byte)AECommSetFrequencyParameterSubCommand.VariableToFixedTuningMode;
            cmdData.WriteUShort(mode);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Set VFP user filter configuration - cutoff frequency and DAC selection
        /// </summary>
        /// <param name="UserReadbackDAC">0 = Deliverd Power; 1 = Reflected Power
        /// 2 = Pulse Deliverd Power; 3 = Pulsed Reflected Power</param>
        /// <param name="UserFilterTimeConstant">Filter time constant in microseconds. Time Constant range is +/-10%</param>
        /// <returns>0 if no error is encountered</returns>
        virtual public int SetUserReadbackFilterConfig(byte UserReadbackDAC, uint UserFilterTimeConstant)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.SetFrequencyTuningParameter);
            // The payload is one byte for the DAC selection followed by a 32-bit time constant,
            // five bytes in all.
            cmdData.SubCommand = (byte)AECommSetFrequencyParameterSubCommand.UserReadbackFilterConfig;

            cmdData.WriteByte(UserReadbackDAC);
            cmdData.WriteUInt(UserFilterTimeConstant);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Set all dual pulsing controls
        /// </summary>
        /// <param name="pulsingEnabled">1 = enable, 0 = disable</param>
        /// <param name="pulsingDutyCycle">10-90</param>
        /// <param name="pulsingFrequency">10000-40000</param>
        /// <param name="stateOneSyncDelay">SyncDelayOneOrOff.Minimum - SyncDelayOneOrOff.Maximum</param>
        /// <param name="stateOneSetpoint">State 1 power setpoint (Watts)</param>
        /// <param name="stateOneRegulationMode">0 = CURRENT, 1 = POWER, 3 = LOAD POWER</param>
        /// <param name="stateOneAutoFreqTuning">0 = VARIABLE,1 = AUTO FIXED,2 = INTERNAL RECIPE SWEEP,3 = MANUAL REC,4 = VAR To FIX</param>
        /// <param name="stateOneFixedFreq">State 1 fixed frequency (Hz)</param>
        /// <param name="stateOneTuningStartFreq">FrequencySweepStart.Minimum - FrequencySweepStart.Maximum</param>
        /// <param name="stateZeroSyncDelay">SyncDelayOneOrOff.Minimum - SyncDelayOneOrOff.Maximum</param>
        /// <param name="stateZeroSetpoint">State 0 power setpoint (Watts)</param>
        /// <param name="stateZeroRegulationMode">0 = CURRENT, 1 = POWER, 3 = LOAD POWER</param>
        /// <param name="stateZeroAutoFreqTuning">0 = VARIABLE,1 = AUTO FIXED,2 = INTERNAL RECIPE SWEEP,3 = MANUAL REC,4 = VAR To FIX</param>
        /// <param name="stateZeroFixedFreq">State 0 fixed frequency (Hz)</param>
        /// <param name="stateZeroTuningStartFreq">FrequencySweepStart.Minimum - FrequencySweepStart.Maximum</param>
        /// <returns>0 if no error is encountered</returns>
        public virtual int SetDualPulsingControls(ushort pulsingEnabled, ushort pulsingDutyCycle, uint pulsingFrequency,
            uint stateOneSyncDelay, uint stateOneSetpoint, ushort stateOneRegulationMode, ushort stateOneAutoFreqTuning,
            uint stateOneFixedFreq, uint stateOneTuningStartFreq, uint stateZeroSyncDelay, uint stateZeroSetpoint,
            ushort stateZeroRegulationMode, ushort stateZeroAutoFreqTuning,
            uint stateZeroFixedFreq, uint stateZeroTuningStartFreq)
        {
            // Sends every dual-pulsing setting in one frame. The field order and widths below must
            // match the device layout exactly, because there are no tags to identify the fields.
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.SetFrequencyTuningParameter);
            cmdData.SubCommand = (byte)AECommSetFrequencyParameterSubCommand.DualPulsingControls;

            // A leading word of 1 before the enable flag, written as a signed short.
            cmdData.WriteShort(1);

            // Dual Pulsing Enable / Disable
            cmdData.WriteUShort(pulsingEnabled);

            // Dual Pulsing Duty Cycle
            cmdData.WriteUShort(pulsingDutyCycle);

            // Dual Pulsing Frequency
            cmdData.WriteUInt(pulsingFrequency);

            //------------------ State 1 ------------------

            // State 1 Sync Delay
            cmdData.WriteUInt(stateOneSyncDelay);
            // State 1 Setpoint
            cmdData.WriteUInt(stateOneSetpoint);
            // State 1 Regulation Mode
            cmdData.WriteUShort(stateOneRegulationMode);

            //Stay at Fixed
            cmdData.WriteUShort(0);

            //Retune Interval Hold Val
            cmdData.WriteUShort(0);

            // State 1 Auto Freq Tuning
            cmdData.WriteUShort(stateOneAutoFreqTuning);
            // State 1 Fixed Frequency
            cmdData.WriteUInt(stateOneFixedFreq);
            // State 1 Tuning Start Frequency
            cmdData.WriteUInt(stateOneTuningStartFreq);

            //------------------ State 0 ------------------

            // State 0 Sync Delay
            cmdData.WriteUInt(stateZeroSyncDelay);
            // State 0 Setpoint
            cmdData.WriteUInt(stateZeroSetpoint);
            // State 0 Regulation Mode
            cmdData.WriteUShort(stateZeroRegulationMode);

            //Stay at Fixed
            cmdData.WriteUShort(0);

            //Retune Interval Hold Val
            cmdData.WriteUShort(0);

            // State 0 Auto Freq Tuning
            cmdData.WriteUShort(stateZeroAutoFreqTuning);
            // State 0 Fixed Frequency
            cmdData.WriteUInt(stateZeroFixedFreq);
            // State 0 Tuning Start Frequency
            cmdData.WriteUInt(stateZeroTuningStartFreq);

            return (Comm.Execute(cmdData, true));
        }

        /// <summary>
        /// Set the setting to decide whether to record the statistics or dead sample time.
        /// </summary>
        /// <param name="type">1 = record statistics, 0 = record dead sample time</param>
        public virtual int SetFastDAQMemoryType(ushort type)
        {
            // The FDAQ configuration payload is a 16-bit item index followed by its value. Index 1
            // is the memory type.
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.SetFrequencyTuningParameter);
            cmdData.SubCommand = (byte)AECommSetFrequencyParameterSubCommand.FdaqConfiguration;

            // Item index: 1 = memory type, 2 = trigger source, 3 = trigger position, 4 = sample
            // rate.
            cmdData.WriteUShort(1);
            cmdData.WriteUShort(type);
            //! Spacer
            cmdData.WriteUShort(0);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sets the trigger source.
        /// </summary>
        /// <param name="source">0 - soft trigger force, 1 - state 0, 2 - state 1.</param>
        public virtual int SetFastDAQTriggerSource(ushort source)
        {
            // Item index 2 selects the trigger source, using the same index-value-spacer layout as
            // the memory type.
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.SetFrequencyTuningParameter);
            cmdData.SubCommand = (byte)AECommSetFrequencyParameterSubCommand.FdaqConfiguration;

            cmdData.WriteUShort(2);
            cmdData.WriteUShort(source);
            //! Spacer
            cmdData.WriteUShort(0);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sets the trigger position.
        /// </summary>
        /// <param name="position">0 - start of pulse, 1 - end of pulse.</param>
        public virtual int SetFastDAQTriggerPosition(ushort position)
        {
            // Item index 3 selects the trigger position.
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.SetFrequencyTuningParameter);
            cmdData.SubCommand = (byte)AECommSetFrequencyParameterSubCommand.FdaqConfiguration;

            cmdData.WriteUShort(3);
            cmdData.WriteUShort(position);
            //! Spacer
            cmdData.WriteUShort(0);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sets the sample rate.
        /// </summary>
        /// <param name="rate">0 - 1MHz, 1 - 500kHz, 2 - 250kHz, 3 - 125kHz, 4 - 625kHz, 5 - 312.5kHz.</param>
        public virtual int SetFastDAQSampleRate(uint rate)
        {
            // Item index 4 selects the sample rate. Unlike the other FDAQ items, the rate is a
            // 32-bit value and no spacer word follows it.
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.SetFrequencyTuningParameter);
            cmdData.SubCommand = (byte)AECommSetFrequencyParameterSubCommand.FdaqConfiguration;

            cmdData.WriteUShort(4);
            cmdData.WriteUInt(rate);

            return Comm.Execute(cmdData, true);
        }

        // Packs the three flags into one control word: bit 0 acquires, bit 1 forces a trigger, bit
        // 2 stops. For example, acquire plus stop gives 0x0005.
        public virtual int SetFastDAQControl(bool acquireData, bool forceTrigger, bool stopAcquisition)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.SetFrequencyTuningParameter);
            cmdData.SubCommand = (byte)AECommSetFrequencyParameterSubCommand.FdaqControl;

            // Starts at zero, so any flag passed as false leaves its bit cleared.
            ushort temp = 0;

            if (acquireData == true)
                temp |= 0x0001;

            if (forceTrigger == true)
                temp |= 0x0002;

            if (stopAcquisition == true)
                temp |= 0x0004;

            cmdData.WriteUShort(temp);
            return (Comm.Execute(cmdData, true));
        }

        /// <summary>
        /// Sets the RF power edge ramping time
        /// </summary>
        /// <param name="state1Time">time in milliseconds</param>
        /// <param name="state0Time">time in milliseconds</param>
        /// <returns>0 if no error is encountered</returns>
        public virtual int SetPowerEdgeRampTime(ushort state1Time, ushort state0Time)
        {
            // The payload is state 1 time, state 0 time, then a zero spacer word, which gives
            // three 16-bit words.
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.SetFrequencyTuningParameter);
            cmdData.SubCommand = (byte)AECommSetFrequencyParameterSubCommand.PowerEdgeRamping;

            cmdData.WriteUShort(state1Time);
            cmdData.WriteUShort(state0Time);
            //! Spacer
            cmdData.WriteUShort(0);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sets the sweep time for fast ignition.
        /// </summary>
        /// <param name="SweepTime">time in microseconds.</param>
        /// <returns>0 if no error is encountered</returns>
        public virtual int SetFastIgnitionSweepTime(ushort SweepTime)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.SetFrequencyTuningParameter);
            cmdData.SubCommand = (byte)AECommSetFrequencyParameterSubCommand.FastIgnitionSweepTime;
            cmdData.WriteUShort(SweepTime);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sets the ramp time for fast ignition.
        /// </summary>
        /// <param name="RampTime">time in microseconds.</param>
        /// <returns>0 if no error is encountered</returns>
        public virtual int SetFastIgnitionRampTime(ushort RampTime)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.SetFrequencyTuningParameter);
            cmdData.SubCommand = (byte)AECommSetFrequencyParameterSubCommand.FastIgnitionRampTime;
            cmdData.WriteUShort(RampTime);
            return (Comm.Execute(cmdData, true));
        }

        /// <summary>
        /// Sets the frequency main edge ramping time for state 1 and state 0.
        /// </summary>
        /// <param name="state1Time">time in milliseconds</param>
        /// <param name="state0Time">time in milliseconds</param>
        /// <returns>0 if no error is encountered</returns>
        public virtual int SetFrequencyEdgeRampTime(ushort state1Time, ushort state0Time)
        {
            // Same three-word layout as the power edge ramp: state 1 time, state 0 time, spacer.
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.SetFrequencyTuningParameter);
            cmdData.SubCommand = (byte)AECommSetFrequencyParameterSubCommand.FrequencyEdgeRamping;

            cmdData.WriteUShort(state1Time);
            cmdData.WriteUShort(state0Time);
            //! Spacer
            cmdData.WriteUShort(0);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sets the statistics time window.
        /// </summary>
        /// <param name="window">"Full Pulse" or "Rf On" window selection</param>
        /// <returns>0 if no error is encountered</returns>
        public virtual int SetStatisticsTimeWindow(ushort window)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.SetFrequencyTuningParameter);
            cmdData.SubCommand = (byte)AECommSetFrequencyParameterSubCommand.StatisticsTimeWindow;
            cmdData.WriteUShort(window);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sets the statistics pulse warning settings for pulse frequency warning threshold.
        /// </summary>
        /// <param name="threshold">percent in the form 0-100</param>
        /// <returns>0 if no error is encountered</returns>
        public virtual int SetPulseFrequencyWarningThreshold(ushort threshold)
        {
            // The payload is an item index followed by a threshold. Index 1 is the pulse frequency
            // warning and index 2 is the duty cycle warning.
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.SetFrequencyTuningParameter);
            cmdData.SubCommand = (byte)AECommSetFrequencyParameterSubCommand.StatisticsWarningThreshold;

            cmdData.WriteUShort(1);
            cmdData.WriteUShort(threshold);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sets the statistics pulse warning settings for pulse duty cycle warning threshold.
        /// </summary>
        /// <param name="threshold">percent in the form 0-100</param>
        /// <returns>0 if no error is encountered</returns>
        public virtual int SetPulseDutyCycleWarningThreshold(ushort threshold)
        {
            // Index 2 selects the duty cycle threshold on the same sub-command that the frequency
            // threshold uses.
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.SetFrequencyTuningParameter);
            cmdData.SubCommand = (byte)AECommSetFrequencyParameterSubCommand.StatisticsWarningThreshold;

            cmdData.WriteUShort(2);
            cmdData.WriteUShort(threshold);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sets the number of pulse frequency and pulse duty cycle samples to average when calculating the min/max average.
        /// </summary>
        /// <param name="count">number of samples</param>
        /// <returns>0 if no error is encountered</returns>
        public virtual int SetStatisticsPulseFreqDutySampleCount(ushort count)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.SetFrequencyTuningParameter);
            cmdData.SubCommand = (byte)AECommSetFrequencyParameterSubCommand.StatisticsPulseFreqDutySampleCnt;
            cmdData.WriteUShort(count);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sets the User Card Input 17 scaling.
        /// </summary>
        /// <param name="UserCardLowScale">User Card Low Scale</param>
        /// <returns>0 if no error is encountered</returns>
        public virtual int SetUserCardLowScale(ushort UserCardLowScale)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.SetFrequencyTuningParameter);
            cmdData.SubCommand = (byte)AECommSetFrequencyParameterSubCommand.UserCardInput17Scale;
            cmdData.WriteUShort(UserCardLowScale);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sets the number number of microseconds for the Rising or Falling Edge Mask Time.
        /// </summary>
        /// <param name="time">Edge Mask Time in microseconds.</param>
        /// <returns>0 if no error is encountered</returns>
        public virtual int SetStatisticsPulseMaskTime(int state, ushort time)
        {
            // A state of 1 sends selector 1, and every other value sends selector 2.
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.SetFrequencyTuningParameter);
            cmdData.SubCommand = (byte)AECommSetFrequencyParameterSubCommand.StatisticsEdgeMaskTime;
            if (state == 1)
                cmdData.WriteUShort(1);
            else
                cmdData.WriteUShort(2);
            cmdData.WriteUShort(time);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sets the statistics sample rate.
        /// </summary>
        /// <param name="rate">0 - 320KHz, 1 - 640KHz, 2 - 160KHz, 3 - 80KHz.</param>
        /// <returns>0 if no error is encountered</returns>
        public virtual int SetStatisticsSampleRate(ushort rate)
        {
            // A leading index word of 1 comes before the rate code. The rate codes are not in
            // frequency order: 1 is the fastest rate and 3 is the slowest.
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.SetFrequencyTuningParameter);
            cmdData.SubCommand = (byte)AECommSetFrequencyParameterSubCommand.StatisticsSampleRate;

            cmdData.WriteUShort(1);
            cmdData.WriteUShort(rate);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sets the statistics number of samples per window.
        /// </summary>
        /// <param name="count">count 1-100.</param>
        /// <returns>0 if no error is encountered</returns>
        public virtual int SetStatisticsSampleCount(ushort count)
        {
            // A leading index word of 1 comes before the count.
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.SetFrequencyTuningParameter);
            cmdData.SubCommand = (byte)AECommSetFrequencyParameterSubCommand.StatisticsSampleCount;

            cmdData.WriteUShort(1);
            cmdData.WriteUShort(count);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sets the fast ignition start delay.
        /// </summary>
        /// <param name="delay">the time to wait from when the pulse turns on to start the fast ignition tuning</param>
        /// <returns>0 if no error is encountered</returns>
        public virtual int SetFastIgnitionStartDelay(uint delay)
        {
            // Fast ignition items share one sub-command and use a 16-bit index followed by a
            // 32-bit value: 1 = start delay, 2 = max count, 3 = step time.
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.SetFrequencyTuningParameter);
            cmdData.SubCommand = (byte)AECommSetFrequencyParameterSubCommand.FastIgnitionCommand;

            cmdData.WriteUShort(1);
            cmdData.WriteUInt(delay);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sets the fast ignition max tuning count.
        /// </summary>
        /// <param name="count">the maximum number of tuning attempts allowed per pulse</param>
        /// <returns>0 if no error is encountered</returns>
        public virtual int SetFastIgnitionMaxTuningCount(uint count)
        {
            // Index 2 selects the maximum tuning count.
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.SetFrequencyTuningParameter);
            cmdData.SubCommand = (byte)AECommSetFrequencyParameterSubCommand.FastIgnitionCommand;

            cmdData.WriteUShort(2);
            cmdData.WriteUInt(count);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sets the fast ignition tuning time delay.
        /// </summary>
        /// <param name="time">the amount of time between each tuning step</param>
        /// <returns>0 if no error is encountered</returns>
        public virtual int SetFastIgnitionTuningStepTime(uint time)
        {
            // Index 3 selects the tuning step time.
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.SetFrequencyTuningParameter);
            cmdData.SubCommand = (byte)AECommSetFrequencyParameterSubCommand.FastIgnitionCommand;

            cmdData.WriteUShort(3);
            cmdData.WriteUInt(time);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sets the delays from the RF edge to start/end measurements of the pulsing parameters.
        /// </summary>
        /// <param name="minimum">the minimum delay required before sampling for pulse frequency.</param>
        /// <param name="maximum">the maximum delay at which the pulsing parameters are sampled.</param>
        /// <param name="inflection">the inflection point at which the minimum goes to maximum.</param>
        /// <returns>0 if no error is encountered</returns>
        public virtual int SetPulsingMeasurementDelays(ushort minimum, ushort maximum, ushort inflection)
        {
            // Three 16-bit words, in the fixed order minimum, maximum, inflection.
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.SetFrequencyTuningParameter);
            cmdData.SubCommand = (byte)AECommSetFrequencyParameterSubCommand.PulsingMeasurementDelays;

            cmdData.WriteUShort(minimum);
            cmdData.WriteUShort(maximum);
            cmdData.WriteUShort(inflection);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Clear faults.
        /// </summary>
        /// <returns>0 if no error is encountered</returns>
        public virtual int ClearFaults()
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.ClearFaults);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Resets certain statistics.
        /// </summary>
        /// <param name="index">Type of statistic to be reset, see List of Statistic Indexes.</param>
        /// <returns>0 if no error is encountered</returns>
        public virtual int ResetStatistics(ushort index)
        {
            // The statistic index is sent as the only payload word.
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.ResetStatistics);
            cmdData.WriteUShort(index);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Get the ColdFire Boot loader firmware number.
        /// </summary>
        /// <param name="firmwareNum"> string  reference</param>
        /// <returns>0 if no error is encountered</returns>
        public virtual int GetColdFireBootloaderFirmwareNumber(ref string firmwareNum)
        {
            // The single request byte selects which firmware image to report. The reply is text.
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.QueryFirmwareNumber);
            cmdData.WriteByte((byte)Per2firmwareID.fmwIdColdFireBootLoader);

            // Send the command to abus.
            int rslt = Comm.Execute(cmdData, true);

            if (rslt != 0)
            {
                // On failure the ref string is left as the caller passed it.
                return rslt;
            }

            // Decodes with the system ANSI code page over exactly the received length. Trim
            // removes padding whitespace but not embedded nulls.
            firmwareNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return rslt;
        }

        /// <summary>
        /// Get the Comm Card App firmware number.
        /// </summary>
        /// <param name="firmwareNum"> string  reference</param>
        /// <returns>0 if no error is encountered</returns>
        public virtual int GetCommCardAppFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.QueryFirmwareNumber);
            // The request layout and the reply decoding are the same as for the bootloader query;
            // only the firmware ID byte differs.
            cmdData.WriteByte((byte)Per2firmwareID.fmwIdCommCardApp);

            // Send the command to abus.
            int rslt = Comm.Execute(cmdData, true);

            if (rslt != 0)
            {
                return rslt;
            }

            firmwareNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return rslt;
        }

        /// <summary>
        /// Get the Comm Card firmware number.
        /// </summary>
        /// <param name="firmwareNum"> string  reference</param>
        /// <returns>0 if no error is encountered</returns>
        public virtual int GetCommCardBootloaderFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.QueryFirmwareNumber);
            // The request layout and the reply decoding are the same as for the other firmware
            // queries; only the firmware ID byte differs.
            cmdData.WriteByte((byte)Per2firmwareID.fmwIdCommCardBootLoader);

            // Send the command to abus.
            int rslt = Comm.Execute(cmdData, true);

            if (rslt != 0)
            {
                return rslt;
            }

            firmwareNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return rslt;
        }

        /// <summary>
        /// Get the Comm Card Fpga firmware number.
        /// </summary>
        /// <param name="firmwareNum"> string  reference</param>
        /// <returns>0 if no error is encountered</returns>
        public virtual int GetCommCardFPGAFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.QueryFirmwareNumber);
            // The request layout and the reply decoding are the same as for the other firmware
            // queries; only the firmware ID byte differs.
            cmdData.WriteByte((byte)Per2firmwareID.fmwIdCommCardFPGA);

            // Send the command to abus.
            int rslt = Comm.Execute(cmdData, true);

            if (rslt != 0)
            {
                return rslt;
            }

            firmwareNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return rslt;
        }

        /// <summary>
        /// Get the DC Control Main FPGA P/N.
        /// </summary>
        /// <param name="partNum"> string  reference</param>
        /// <returns>0 if no error is encountered</returns>
        public virtual int GetDCControlMainFPGAPartNumber(ref string partNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.QueryFirmwareNumber);
            // Part numbers use the firmware-number query with a different ID byte, and the reply
            // is decoded the same way.
            cmdData.WriteByte((byte)Per2firmwareID.fmwIdDCControlMainFPGA);

            // Send the command to abus.
            int rslt = Comm.Execute(cmdData, true);

            if (rslt != 0)
            {
                return rslt;
            }

            partNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return rslt;
        }

        /// <summary>
        /// Get the DC Control Boost FPGA P/N.
        /// </summary>
        /// <param name="partNum"> string  reference</param>
        /// <returns>0 if no error is encountered</returns>
        public virtual int GetDCControlBoostFPGAPartNumber(ref string partNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.QueryFirmwareNumber);
            // Part numbers use the firmware-number query with a different ID byte, and the reply
            // is decoded the same way.
            cmdData.WriteByte((byte)Per2firmwareID.fmwIdDCControlBoostFPGA);

            // Send the command to abus.
            int rslt = Comm.Execute(cmdData, true);

            if (rslt != 0)
            {
                return rslt;
            }

            partNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return rslt;
        }

        /// <summary>
        /// Get the DC Control Buck FPGA P/N.
        /// </summary>
        /// <param name="partNum"> string  reference</param>
        /// <returns>0 if no error is encountered</returns>
        public virtual int GetDCControlBuckFPGAPartNumber(ref string partNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.QueryFirmwareNumber);
            // Part numbers use the firmware-number query with a different ID byte, and the reply
            // is decoded the same way.
            cmdData.WriteByte((byte)Per2firmwareID.fmwIdDCControlBuckFPGA);

            // Send the command to abus.
            int rslt = Comm.Execute(cmdData, true);

            if (rslt != 0)
            {
                return rslt;
            }

            partNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return rslt;
        }

        /// <summary>
        /// Get the CEX Phase Offset Value
        /// </summary>
        /// <param name="PhaseOffset">ushort phase offset</param>
        /// <returns>0 if no error is encountered</returns>
        public virtual int GetCexPhaseOffset(ref ushort PhaseOffset)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.QueryCexParameter);
            cmdData.WriteByte((byte)CommQueryFrequencySubns.PhaseOffsetPerCent);

            // Send the command to abus.
            int rslt = Comm.Execute(cmdData, true);

            if (rslt != 0)
            {
                return rslt;
            }
            // BitConverter uses host byte order, which is little-endian on Windows. The reply must
            // hold at least 2 bytes, or an exception is thrown.
            PhaseOffset = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return rslt;
        }

        /// <summary>
        /// Returns the time in milliseconds VFP will take to respond back to an aebus command
        /// when tuning. Will be equal to aebus response time/tuning steps.
        /// </summary>
        /// <param name="time">Returns time in milliseconds.</param>
        /// <returns>0 if no error is encountered.</returns>
        public virtual int GetTuningTimeout(ref uint time)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.QueryPerformanceMonitorParameter);

            // The sub-command byte selects the tuning timeout entry of the performance monitor.
            cmdData.WriteByte((byte)CommQueryPerfSubns.TuningStepTimeAndAebusTimeout);

            // Send the command to abus.
            int rslt = Comm.Execute(cmdData, true);

            if (rslt != 0)
            {
                return rslt;
            }

            // Unpack received data and store into output variables.
            time = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return rslt;
        }

        /// <summary>
        /// Returns historically how long various settings were before being overwrittin by a higher setting value.
        /// </summary>
        /// <param name="time">time in seconds</param>
        /// <param name="mode">Setting Mode, 0-Nothing, 1-Watchdog Timer,2-Max Forward Power,3-Max Reflected Power,4-Max Forward Power & Max Reflected Power</param>
        /// <param name="state1Gamma">time in seconds</param>
        /// <param name="state0Gamma">time in seconds</param>
        /// <returns>0 if no error is encountered.</returns>
        public virtual int GetTuningTimeoutValues(ref uint time, ref ushort mode, ref ushort state1Gamma, ref ushort state0Gamma)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.QueryPerformanceMonitorParameter);

            cmdData.WriteByte((byte)CommQueryPerfSubns.HighestTimeoutValues);

            // Send the command to abus.
            int rslt = Comm.Execute(cmdData, true);

            if (rslt != 0)
            {
                return rslt;
            }

            // Unpack received data and store into output variables.
            time = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
            state1Gamma = BitConverter.ToUInt16(cmdData.ReceivedData, 6);
            state0Gamma = BitConverter.ToUInt16(cmdData.ReceivedData, 8);

            return rslt;
        }

        /// <summary>
        /// Get current watchdog timer.
        /// </summary>
        /// <param name="timer">Watchdog timer out value.
        /// In units of heartbeat time which is every 50ms.</param>
        /// <returns>Error flag.</returns>
        public virtual int GetWatchdogTimer(out ushort timer)
        {
            // Pre-set so the out parameter is defined even when the command fails.
            timer = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.QueryWatchdogTimer);

            // A request byte of 0 comes before the query.
            cmdData.WriteByte(0);

            int rslt = Comm.Execute(cmdData, true);

            if (rslt != 0)
            {
                return rslt;
            }

            // Counts 50 ms heartbeats, so 20 means 1 second.
            timer = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return rslt;
        }
        /// <summary>
        /// Get Communication bus time out (used to be watchdog timeout)
        /// </summary>
        /// <param name="time">Watchdog timer out value.
        /// In units of heartbeat time which is every 50ms.</param>
        /// <returns>Error flag.</returns>
        public virtual int GetAEBusTimeOut(out ushort time)
        {
            time = 0;
            // This command sends no request payload.
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.GetWDTime);
            int rslt = Comm.Execute(cmdData, true);

            if (rslt != 0)
            {
                return rslt;
            }

            // Uses the same 50 ms unit as the watchdog timer: 40 means 2 seconds.
            time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return rslt;
        }

        /// <summary>
        /// Gets the minimum tuning frequency.
        /// </summary>
        /// <param name="frequency">min tuning frequency</param>
        /// <returns>0 if no error is encountered.</returns>
        public virtual int GetMinimumTuningFrequency(ref uint frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.QueryMinimumTuningFrequency);

            // Send the command to abus.
            int rslt = Comm.Execute(cmdData, true);

            if (rslt != 0)
            {
                return rslt;
            }

            // Unpack received data
            frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return rslt;
        }

        /// <summary>
        /// Gets the maximum tuning frequency.
        /// </summary>
        /// <param name="frequency">max tuning frequency</param>
        /// <returns>0 if no error is encountered.</returns>
        public virtual int GetMaximumTuningFrequency(ref uint frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.QueryMaximumTuningFrequency);

            // Send the command to abus.
            int rslt = Comm.Execute(cmdData, true);

            if (rslt != 0)
            {
                return rslt;
            }

            // Unpack received data
            frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return rslt;
        }

        /// <summary>
        /// Gets the tuning start frequency.
        /// </summary>
        /// <returns>0 if no error is encountered.</returns>
        public virtual int GetTuningStartFrequency(ref uint frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.QueryTuningStartFrequency);

            // Send the command to abus.
            int rslt = Comm.Execute(cmdData, true);

            if (rslt != 0)
            {
                return rslt;
            }

            // Unpack received data
            frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return rslt;
        }

        /// <summary>
        /// Gets the tuning start frequency, including state
        /// </summary>
        /// <param name="state">0 - Standby, 1 - State 1, 2 - State 0.</param>
        /// <returns>0 if no error is encountered.</returns>
        public virtual int GetTuningStartFrequency(int state, ref uint frequency)
        {
            // The optional selector byte picks the state.
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.QueryTuningStartFrequency);

            //! state 0=standby, state1, state0
            if (state == 0)
            {
                cmdData.WriteByte((byte)CommQueryFrequencyControlSubns.TuningStartFrequencyStandby);
            }
            else if (state == 1)
            {
                // For any state other than 0 or 1, no selector byte is written and the command
                // goes out with no payload, the same as the parameterless overload.
                cmdData.WriteByte((byte)CommQueryFrequencyControlSubns.TuningStartFrequencyState1);
            }

            // Send the command to abus.
            int rslt = Comm.Execute(cmdData, true);

            if (rslt != 0)
            {
                return rslt;
            }

            // Unpack received data
            frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return rslt;
        }

        /// <summary>
        ///  Frequency sub-modes:  0=variable, 1=fixed, 2=tfixed
        /// </summary>
        /// <param name="mode">0=variable, 1=fixed, 2=tfixed</param>
        /// <returns>0 if no error is encountered</returns>
        public virtual int GetFrequencyMode(ref ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.QueryFrequencyControlParameter);
            // Selector byte 0 requests the frequency mode without a state.
            cmdData.WriteByte(0);

            // Send the command to abus.
            int rslt = Comm.Execute(cmdData, true);

            if (rslt != 0)
            {
                return rslt;
            }

            // Unpack received data
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return rslt;
        }

        /// <summary>
        ///  Frequency sub-modes: 0=variable, 1=fixed, 2=tfixed
        /// </summary>
        /// <param name="state">0 - Standby, 1 - State 1, 2 - State 0.</param>
        /// <param name="mode">0=variable, 1=fixed, 2=tfixed</param>
        /// <returns>0 if no error is encountered</returns>
        virtual public int GetFrequencyMode(int state, ref ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.QueryFrequencyControlParameter);

            //! state 0=standby, state1, state0
            if (state == 0)
            {
                cmdData.WriteByte((byte)CommQueryFrequencyControlSubns.FrequencyModeStandby);
            }
            else if (state == 1)
            {
                cmdData.WriteByte((byte)CommQueryFrequencyControlSubns.FrequencyModeState1);
            }
            else
            {
                // Any state value other than 0 or 1 selects state 0.
                cmdData.WriteByte((byte)CommQueryFrequencyControlSubns.FrequencyModeState0);
            }

            // Send the command to abus.
            int rslt = Comm.Execute(cmdData, true);

            if (rslt != 0)
            {
                return rslt;
            }

            // Unpack received data
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return rslt;
        }


        /// <summary>
        /// Get ramp times
        /// </summary>
        /// <param name="mode">Ramp mode.</param>
        /// <param name="up">Ramp up time</param>
        /// <param name="down">Ramp down time</param>
        /// <returns>Error code. Zero indicates success.</returns>

        public virtual int GetRampParameters(out ushort mode, out ushort up, out ushort down)
        {
            // Zeroed first so all three outputs are defined when the command fails.
            mode = 0;
            up = 0;
            down = 0;

            //! Construct the command
            AEBusCmdData cmdData = new AEBusCmdData((byte)AECommCmd.QueryRampParameter);

            // Send the command to abus.
            int rslt = Comm.Execute(cmdData, true);

            if (rslt != 0)
            {
                return rslt;
            }
            // The reply is three consecutive 16-bit words, mode, up and down, at offsets 0, 2 and
            // 4. It needs at least 6 bytes.
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            up = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            down = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
            return rslt;


        }

        #endregion
    }
}
