/*
 * Builds and sends device commands that set Fast DAQ, ramp, statistics, fast ignition, model-based
 * tuning, frequency, SyncTech and fault settings, and that read firmware and part-number strings.
 * Most setters create a command numbered 118, pick a parameter group with SubCommand, and write a
 * payload. In many groups the payload starts with a selector word or byte that names the item
 * inside the group, followed by the value in a fixed width. ClearFaults uses command 119,
 * ResetStatistics uses 126, and the identification getters use 130 with one selector byte, then
 * decode the reply as text. The methods here keep no state of their own: each call builds a fresh
 * command object and hands it to Comm.Execute with true, so calls are independent and no call
 * order is enforced.
 */
using System;
using System.Text;
using System.Windows.Forms;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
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
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;


namespace VFP.Devices
{
    partial class Device_7434718_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing,
        IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias,
        IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard,
        ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits,
        ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, IRealTimeClock,
        IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IArcConfiguration, IArcStatus, ICexControl, IIMDControl,
        IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing,
        IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing,
        IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing,
        IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain,
        IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersFreqStepDirectionMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing, IUserReadbackFilterConfig, IUserCardLowScale,
        IUserCardConfiguration, IDualPulsingParamConsolidated, ISetpointChangeMaskTime, IUnlockedFaultLatchState, IDeviceConfig,
        ISyncTech, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ, IPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC,
        IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors,
        IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC,
        IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostThermistor,
        IBuckThermistor, IRFControlThermistor, IRegisterEditor, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics,
        IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
        IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging,
        ILoggingEvent, ICommunicationLogging, IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun
    {
        #region Overrides

        #region IFastDAQ Overrides

        /******************* Set Fast DAQ **********************/
        /// 2: FAST_DAQ_TRIGGER_SOURCE_SELECT
        public virtual int SetFastDAQTriggerSource(UInt16 source)
        {
            // Subcommand 55 carries Fast DAQ settings. The first word is a selector naming the
            // setting that follows, here 2 for the trigger source. Then comes the source value and
            // a trailing zero word. Nothing here checks the source value, so the device sees it
            // exactly as passed.
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(118);
            command.SubCommand = 55;
            command.WriteUShort(2);
            command.WriteUShort(source);
            command.WriteUShort(0);

            // The int from Comm.Execute is returned unchanged. This class does not interpret it,
            // so callers decide what a nonzero code means.
            return Comm.Execute(command, true);
        }

        /// 3: FAST_DAQ_TRIGGER_POSITION_SELECT
        public virtual int SetFastDAQTriggerPosition(UInt16 position)
        {
            // This uses the same subcommand 55 layout as the trigger source setter, with selector
            // 3 marking the value as a trigger position. The trailing zero word is written here
            // too, so both 16-bit settings have the same payload shape.
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(118);
            command.SubCommand = 55;
            command.WriteUShort(3);
            command.WriteUShort(position);
            command.WriteUShort(0);
            return Comm.Execute(command, true);
        }

        /// 4: FAST_DAQ_RATE_SELECT
        public virtual int SetFastDAQSampleRate(UInt32 rate)
        {
            // Selector 4 chooses the sample rate. Unlike selectors 2 and 3, the value is written
            // as a 32-bit unsigned int and no trailing zero word follows. Changing the parameter
            // to a 16-bit type would change the payload the device receives.
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(118);
            command.SubCommand = 55;
            command.WriteUShort(4);            
            command.WriteUInt(rate);
            
            return Comm.Execute(command, true);
        }

        /******************* Set Control **********************/
        /// Fast DAQ Control bits
        /// Bit 0	Acquire data
        /// Bit 1	Force trigger
        /// Bit 2	Stop Acquisition
        public virtual int SetFastDAQControl(bool acquireData, bool forceTrigger, bool stopAcquisition)
        {
            // Subcommand 56 takes one control word built from three flags, not a selector and
            // value, so all three bits are sent together on every call.
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(118);
            command.SubCommand = 56;
            // The word starts at zero, so any flag left false sends 0 for its bit, and each true
            // argument ORs in its own bit. For example, acquireData true, forceTrigger true and
            // stopAcquisition false give 0x0001 | 0x0002 = 0x0003. All three false send 0, and all
            // three true send 0x0007.
            UInt16 FastDAQControl = 0;
            if (acquireData) FastDAQControl |= 0x0001;
            if (forceTrigger) FastDAQControl |= 0x0002;
            if (stopAcquisition) FastDAQControl |= 0x0004;
            command.WriteUShort(FastDAQControl);
            return Comm.Execute(command, true);
        }

        #endregion

        #region IPowerEdgeRampingDualPulsing Overrides

        /******************* Set Power Edge Ramp Times **********************/
        public virtual int SetPowerEdgeRampTime(UInt16 state1Time, UInt16 state0Time)
        {
            // Subcommand 58 takes the state 1 time first and the state 0 time second, then a zero
            // word. Swapping the arguments swaps which state each time is sent for, because the
            // order of the writes is the only thing that tells them apart.
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(118);
            command.SubCommand = 58;
            command.WriteUShort(state1Time);
            command.WriteUShort(state0Time);
            command.WriteUShort(0);

            return Comm.Execute(command, true);
        }

        #endregion

        #region IFrequencyEdgeRampingDualPulsing Overrides

        /******************* Set Frequency Ignition Sweep Time **********************/
        public virtual int SetFastIgnitionSweepTime(UInt16 SweepTime)
        {
            // Subcommands 62 and 63 each take a single 16-bit word with no selector, so sweep time
            // and ramp time are set by separate commands and can be sent in either order.
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(118);
            command.SubCommand = 62;
            command.WriteUShort(SweepTime);
            return Comm.Execute(command, true);
        }

        /******************* Set Frequency Ignition Ramp Time **********************/
        public virtual int SetFastIgnitionRampTime(UInt16 RampTime)
        {
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(118);
            command.SubCommand = 63;
            command.WriteUShort(RampTime);
            return Comm.Execute(command, true);
        }

        /******************* Set Frequency Edge Ramp Times **********************/
        public virtual int SetFrequencyEdgeRampTime(UInt16 state1Time, UInt16 state0Time)
        {
            // This has the same three-word layout as the power edge ramp setter, but on subcommand
            // 64: state 1 time, state 0 time, then zero.
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(118);
            command.SubCommand = 64;
            command.WriteUShort(state1Time);
            command.WriteUShort(state0Time);
            command.WriteUShort(0);

            return Comm.Execute(command, true);
        }

        #endregion


        #region IResetStatistics Overrides

        /******************* Reset Statistics - override only for LRF **********************/
        public virtual int ResetStatistics(ushort index)
        {
            // Reset uses command 126 with no subcommand set. The payload is only the index word,
            // which is passed through without any range check here.
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(126);
            command.WriteUShort(index);
            return Comm.Execute(command, true);
        }

        #endregion

        #region IStatisticsDisplay Overrides

        /******************* Set Statistics Time Window - override only for LRF **********************/
        public virtual int SetStatisticsTimeWindow(UInt16 window)
        {
            // Subcommand 68 takes the window as its only word, with no selector.
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(118);
            command.SubCommand = 68;
            command.WriteUShort(window);
            return Comm.Execute(command, true);
        }

        /// 1 - Frequency
        public virtual int SetPulseFrequencyWarningThreshold(UInt16 threshold)
        {
            // Subcommand 69 holds pulse warning thresholds. Selector 1 marks the frequency
            // threshold, and the threshold word follows.
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(118);
            command.SubCommand = 69;
            command.WriteUShort(1);
            command.WriteUShort(threshold);
            return Comm.Execute(command, true);
        }

        /// 2 - Duty Cycle
        public virtual int SetPulseDutyCycleWarningThreshold(UInt16 threshold)
        {
            // Selector 2 on the same subcommand marks the duty cycle threshold. The two thresholds
            // go in separate commands.
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(118);
            command.SubCommand = 69;
            command.WriteUShort(2);
            command.WriteUShort(threshold);
            return Comm.Execute(command, true);
        }

        /// 1 - Samples to Average for the Pulse Frequency and Duty
        public virtual int SetStatisticsPulseFreqDutySampleCount(UInt16 count)
        {
            // Subcommand 71 takes a single count word and no selector. A count of zero is not
            // rejected here.
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(118);
            command.SubCommand = 71;
            command.WriteUShort(count);
            return Comm.Execute(command, true);
        }
        /// 1 - Userard - override only for LRF
        public virtual int SetUserCardLowScale(UInt16 UserCardLowScale)
        {
            // Subcommand 72 carries the user card low scale as its only word.
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(118);
            command.SubCommand = 72;
            command.WriteUShort(UserCardLowScale);
            return Comm.Execute(command, true);
        }

        /// 0 - Interval Based
        /// 1 - On Time
        /// 2 - Off Time
        public virtual int SetStatisticsPulseMaskMode(UInt16 mode)
        {
            // Subcommand 73 is shared with SetStatisticsPulseMaskTime. Selector 0 marks this
            // payload as the mask mode, while that method uses selectors 1 to 4 for times, so the
            // leading word is what tells the two apart.
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(118);
            command.SubCommand = 73;
            command.WriteUShort(0);
            command.WriteUShort(mode);

            return Comm.Execute(command, true);
        }

        /// 1 - State High, 0 - State Low
        /// 0 - Edge[State 1/0], 1 - Percent
        public virtual int SetStatisticsPulseMaskTime(UInt16 time, int state, int mode)
        {
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(118);
            command.SubCommand = 73;
            // The selector combines state and mode into one word. State 1 gives 1 for mode 0, or 3
            // for any other mode. Any other state gives 2 for mode 0, or 4 for any other mode. For
            // example, state 0, mode 1 and time 50 send 4 then 50. Only mode 0 takes the edge
            // branch; every nonzero mode takes the percent branch.
            if (state == 1)
            {
                if (mode == 0)
                {
                    command.WriteUShort(1);
                }
                else
                {
                    command.WriteUShort(3);
                }
            }
            else
            {
                if (mode == 0)
                {
                    command.WriteUShort(2);
                }
                else
                {
                    command.WriteUShort(4);
                }
            }
            // The time word follows whichever selector was chosen, so each call sends exactly one
            // selector and one time.
            command.WriteUShort(time);

            return Comm.Execute(command, true);
        }

        /******************* Set Statistics Sample Rate **********************/
        /// 1 - RF Sample Rate
        public virtual int SetStatisticsSampleRate(UInt16 rate)
        {
            // Subcommand 74 uses selector 1 for the RF sample rate, followed by the rate word.
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(118);
            command.SubCommand = 74;
            command.WriteUShort(1);
            command.WriteUShort(rate);

            return Comm.Execute(command, true);
        }

        /******************* Set Statistics Sample Count **********************/
        /// 1 - RF Samples to Average
        public virtual int SetStatisticsSampleCount(UInt16 count)
        {
            // Subcommand 75 is shared by two counts: selector 1 for RF samples here, and selector
            // 2 for pulsing samples in the next method.
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(118);
            command.SubCommand = 75;
            command.WriteUShort(1);
            command.WriteUShort(count);
            return Comm.Execute(command, true);
        }

        /// 2 - Pulsing Samples to Average
        public virtual int SetStatisticsPulsingSampleCount(UInt16 count)
        {
            // Selector 2 sends the pulsing sample count. It has the same two-word layout as the RF
            // count.
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(118);
            command.SubCommand = 75;
            command.WriteUShort(2);
            command.WriteUShort(count);
            return Comm.Execute(command, true);
        }

        #endregion

        #region IFastIgnitionTuning Overrides

        /******************* Set Fast Ignition Start Delay **********************/
        /// 1 - Start Delay
        public virtual int SetFastIgnitionStartDelay(UInt32 delay)
        {
            // Subcommand 76 groups the fast ignition tuning settings. Selectors 1 to 5 pick start
            // delay, max tuning count, step time, step minimum and step maximum. Each value goes
            // as a 32-bit unsigned int after the 16-bit selector.
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(118);
            command.SubCommand = 76;
            command.WriteUShort(1);
            command.WriteUInt(delay);
            return Comm.Execute(command, true);
        }

        /******************* Set Fast Ignition Max Tuning Count **********************/
        /// 2 - Max Tuning Count
        public virtual int SetFastIgnitionMaxTuningCount(UInt32 count)
        {
            // Selector 2 sends the maximum tuning count. A count of zero is passed through
            // unchecked.
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(118);
            command.SubCommand = 76;
            command.WriteUShort(2);
            command.WriteUInt(count);
            return Comm.Execute(command, true);
        }

        /******************* Set Fast Ignition Step Time **********************/
        /// 3 - Step Time
        public virtual int SetFastIgnitionTuningStepTime(UInt32 time)
        {
            // Selector 3 sends the step time as a 32-bit value.
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(118);
            command.SubCommand = 76;
            command.WriteUShort(3);
            command.WriteUInt(time);
            return Comm.Execute(command, true);
        }

        /******************* Set Fast Ignition Step Minimum **********************/
        /// 4 - Step Minimum
        public virtual int SetFastIgnitionStepMinimum(UInt32 minimum)
        {
            // Selector 4 sends the step minimum. The minimum and maximum go in separate commands,
            // so nothing here checks that the minimum stays at or below the maximum.
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(118);
            command.SubCommand = 76;
            command.WriteUShort(4);
            command.WriteUInt(minimum);

            return Comm.Execute(command, true);
        }

        /******************* Set Fast Ignition Step Maximum **********************/
        /// 5 - Step Maximum
        public virtual int SetFastIgnitionStepMaximum(UInt32 maximum)
        {
            // Selector 5 sends the step maximum, with the same layout as the minimum.
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(118);
            command.SubCommand = 76;
            command.WriteUShort(5);
            command.WriteUInt(maximum);

            return Comm.Execute(command, true);
        }

        #endregion

        /// <summary>
        /// VFD2535-4 - IMeasuredPulsingParameters Overrides
        /// </summary>
        #region IMeasuredPulsingParameters Overrides

        /******************* Set Pulsing Measurement Delays **********************/
        public virtual int SetPulsingMeasurementDelays(UInt16 minimum, UInt16 maximum, UInt16 inflection)
        {
            // Subcommand 77 takes three words in a fixed order: minimum, maximum, inflection.
            // There is no selector, and nothing checks how the three values relate to each other.
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(118);
            command.SubCommand = 77;
            command.WriteUShort(minimum);
            command.WriteUShort(maximum);
            command.WriteUShort(inflection);
            return Comm.Execute(command, true);
        }
        #endregion

        /// <summary>
        /// VFD2535-7 - IFrequencyStepMultiLevelPulsing Overrides
        /// </summary>
        #region IFrequencyStepMultiLevelPulsing Overrides

        /// 0 - State 1/0
        /// 1 - State 1
        /// 2 - State 0
        public virtual int SetFrequencyStepDirection(int state, UInt16 dir)
        {
            // The selector maps state 1 to 1 and state 0 to 2; any other state value sends 0. For
            // example, state 0 with dir 1 sends 2 then 1, and state 5 with dir 1 sends 0 then 1.
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(118);
            command.SubCommand = 78;
            if (state == 1)
            {
                command.WriteUShort(1);
            }
            else if (state == 0)
            {
                command.WriteUShort(2);
            }
            else
            {
                command.WriteUShort(0);
            }
            // The direction word is sent as given after the state selector, without a range check.
            command.WriteUShort(dir);

            return Comm.Execute(command, true);
        }

        #endregion


        /// <summary>
        /// VFD2535-17 - IModelBasedMultiLevelPulsingAE Overrides
        /// </summary>
        #region IModelBasedMultiLevelPulsingAE Overrides

        /// 0 - Mask Mode Off
        /// 1 - Mask Mode On
        public virtual int SetGammaAverageMaskMode(UInt16 mode)
        {
            // Subcommand 81 takes the mask mode as its only word. Values other than 0 and 1 are
            // not rejected here.
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(118);
            command.SubCommand = 81;
            command.WriteUShort(mode);
            return Comm.Execute(command, true);
        }

        #endregion

        /// <summary>
        /// VFD2535-18 - IFrequencySkip Overrides
        /// </summary>
        #region IFrequencySkip Overrides
        /// 0 - Frequency Range Location [0, 1, 2 - just 0 for E10k]
        /// uint Minimum Skip Frequency
        /// uint Maximum Skip Frequency
        public virtual int SetSweepSkipFrequencyRange(UInt32 minimum, UInt32 maximum)
        {
            // Subcommand 83 writes a leading selector word of 1, then the minimum and maximum as
            // 32-bit unsigned ints. The selector is fixed, so this method addresses only that one
            // range location, and nothing checks that the minimum is below the maximum.
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(118);
            command.SubCommand = 83;
            command.WriteUShort(1);
            command.WriteUInt(minimum);
            command.WriteUInt(maximum);

            return Comm.Execute(command, true);
        }

        #endregion

        #region IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow Overrides

        /// 0 - Time Mode
        /// 1 - Percent Mode
        public virtual int SetStatisticsAcquisitionMode(UInt16 mode)
        {
            // Subcommand 86 takes the acquisition mode word alone.
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(118);
            command.SubCommand = 86;
            command.WriteUShort(mode);
            return Comm.Execute(command, true);
        }

        #endregion

        #region IUserReadbackFilterConfig Overrides
        /// <summary>
        /// VFD2535-20 - IUserReadbackFilterConfig Overrides
        /// </summary>
        public virtual int SetUserCardNumberExternalFeedbackInputs(UInt16 externalReg, UInt32 num)
        {
            // Subcommand 88 sends a 16-bit external register selector followed by a 32-bit count,
            // both as given.
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(118);
            command.SubCommand = 88;
            command.WriteUShort(externalReg);
            command.WriteUInt(num);

            return Comm.Execute(command, true);
        }

        #endregion

        #region IModelBasedMultiLevelPulsing Overrides
        /// <summary>
        /// VFD2535-21 - IModelBasedMultiLevelPulsing Overrides
        /// State
        /// 0 - State 1 / 0
        /// 1 - State 1
        /// 2 - State 0
        /// Mode:
        /// 0 for Amplitude 
        /// 1 for Phase
        /// 2 for Coefficient
        /// 3 for detune
        /// 4 for initial threshold
        /// </summary>
        public virtual int SetModelBasedTuningMode(int state, UInt32 mode)
        {
            // Subcommand 89 groups the model-based tuning values. Every setter for it writes an
            // item byte (0 here), then a state byte, then a 32-bit value. The items written in
            // this class are 0 to 4 and 10 to 12.
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(118);
            command.SubCommand = 89;
            command.WriteByte(0);
            // Only state 0 sends state byte 2; any other value, such as 1, sends 0. For example,
            // state 0 with mode 3 sends bytes 0 and 2, then 3 as a uint, and state 1 with mode 3
            // sends bytes 0 and 0, then 3.
            if (state == 0)
            {
                command.WriteByte(2);
            }
            else
            {
                command.WriteByte(0);
            }
            command.WriteUInt(mode);

            return Comm.Execute(command, true);
        }
        public virtual int SetModelBasedReferenceAngle(int state, UInt32 angle)
        {
            // Item byte 1 carries the reference angle, with the same state mapping. This angle is
            // written unsigned, while the detune angle below is signed.
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(118);
            command.SubCommand = 89;
            command.WriteByte(1);
            if (state == 0)
            {
                command.WriteByte(2);
            }
            else
            {
                command.WriteByte(0);
            }
            command.WriteUInt(angle);

            return Comm.Execute(command, true);
        }
        public virtual int SetModelBasedLoopCoefficient(int state, UInt32 coefficient)
        {
            // Item byte 2 carries the loop coefficient as an unsigned 32-bit value.
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(118);
            command.SubCommand = 89;
            command.WriteByte(2);
            if (state == 0)
            {
                command.WriteByte(2);
            }
            else
            {
                command.WriteByte(0);
            }
            command.WriteUInt(coefficient);

            return Comm.Execute(command, true);
        }
        public virtual int SetModelBasedDetuneAngle(int state, Int32 angle)
        {
            // Item byte 3 carries the detune angle. WriteInt sends it as a signed 32-bit value, so
            // a negative angle such as -5 can be sent.
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(118);
            command.SubCommand = 89;
            command.WriteByte(3);
            if (state == 0)
            {
                command.WriteByte(2);
            }
            else
            {
                command.WriteByte(0);
            }
            command.WriteInt(angle);

            return Comm.Execute(command, true);
        }
        public virtual int SetModelBasedInitialGammaThreshold(int state, UInt32 threshold)
        {
            // Item byte 4 carries the initial gamma threshold, with the same state byte rule as
            // the other items.
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(118);
            command.SubCommand = 89;
            command.WriteByte(4);
            if (state == 0)
            {
                command.WriteByte(2);
            }
            else
            {
                command.WriteByte(0);
            }
            command.WriteUInt(threshold);

            return Comm.Execute(command, true);
        }
        public virtual int SetGammaReferencePoint(int state, UInt32 point)
        {
            // Item byte 10 carries the gamma reference point as an unsigned value.
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(118);
            command.SubCommand = 89;
            command.WriteByte(10);
            if (state == 0)
            {
                command.WriteByte(2);
            }
            else
            {
                command.WriteByte(0);
            }
            command.WriteUInt(point);

            return Comm.Execute(command, true);
        }
        public virtual int SetGammaReferenceReal(int state, Int32 reference)
        {
            // Items 11 and 12 carry the real and imaginary parts of the gamma reference as signed
            // ints, in separate commands. A caller that sets a full reference therefore makes two
            // calls.
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(118);
            command.SubCommand = 89;
            command.WriteByte(11);
            if (state == 0)
            {
                command.WriteByte(2);
            }
            else
            {
                command.WriteByte(0);
            }
            command.WriteInt(reference);

            return Comm.Execute(command, true);
        }
        public virtual int SetGammaReferenceImaginary(int state, Int32 reference)
        {
            // Item byte 12 holds the imaginary part, with the same state mapping and signed write
            // as the real part.
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(118);
            command.SubCommand = 89;
            command.WriteByte(12);
            if (state == 0)
            {
                command.WriteByte(2);
            }
            else
            {
                command.WriteByte(0);
            }
            command.WriteInt(reference);

            return Comm.Execute(command, true);
        }
        #endregion

        #region IFrequencyBasicMemoryAndRampingMultiLevelPulsing Overrides
        /// <summary>
        /// VFD2535-22 - IFrequencyBasicMemoryAndRampingMultiLevelPulsing Overrides
        /// </summary>
        public virtual int SetFixedFrequencyRampTime(int state, UInt16 time)
        {
            // Subcommand 93 starts with a signed 16-bit state word: 0 for state 0, and 1 for any
            // other value. This differs from subcommand 89, which uses bytes and sends 2 for state
            // 0.
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(118);
            command.SubCommand = 93;
            if (state == 0)
            {
                command.WriteShort(0);
            }
            else
            {
                command.WriteShort(1);
            }
            command.WriteUShort(time);

            return Comm.Execute(command, true);
        }

        #endregion

        #region IFrequencyTuningMaskTimeMultiLevelPulsing Overrides
        // Subcommand 94 uses the same state word mapping as the fixed frequency ramp time (0 for
        // state 0, 1 otherwise), followed by the mask time word.
        public virtual int SetFrequencyTuningMaskTime(int state, UInt16 maskTime)
        {
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(118);
            command.SubCommand = 94;
            if (state == 0)
            {
                command.WriteShort(0);
            }
            else
            {
                command.WriteShort(1);
            }
            command.WriteUShort(maskTime);

            return Comm.Execute(command, true);
        }

        #endregion

        #region IConfigurableIgnitionMultiLevelPulsing Overrides
        /// <summary>
        /// VFD2535-24 - IConfigurableIgnitionMultiLevelPulsing Overrides
        /// </summary>
        public virtual int SetConfigurableIgnitionParameters(int state, UInt16 stepDirection,
                                                            UInt16 detectionThreshold, UInt32 stepSize, UInt32 startFrequency)
        {
            // Subcommand 111 sends a state word (0 for state 0, 1 otherwise), then direction and
            // threshold as 16-bit words, then step size and start frequency as 32-bit unsigned
            // ints. The order of the writes fixes which field is which.
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(118);
            command.SubCommand = 111;
            if (state == 0)
            {
                command.WriteShort(0);
            }
            else
            {
                command.WriteShort(1);
            }
            command.WriteUShort(stepDirection);
            command.WriteUShort(detectionThreshold);
            command.WriteUInt(stepSize);
            command.WriteUInt(startFrequency);

            return Comm.Execute(command, true);
        }
        #endregion

        #region IConfigurableIgnitionTuneDelayModeMultiLevelPulsing Overrides
        /// <summary>
        /// VFD2535-25 - IConfigurableIgnitionTuneDelayModeMultiLevelPulsing Overrides
        /// </summary>
        public virtual int SetTuningDelayMode(UInt16 mode)
        {
            // Subcommand 112 takes the tuning delay mode as its only word.
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(118);
            command.SubCommand = 112;
            command.WriteUShort(mode);
            return Comm.Execute(command, true);
        }

        #endregion

        #region ISetpointChangeMaskTime Overrides
        /// <summary>
        /// VFD2535-28 - ISetpointChangeMaskTime Overrides
        /// </summary>
        public virtual int SetSetpointChangeMaskTime(UInt16 time)
        {
            // Subcommand 117 writes selector 1, then the mask time word.
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(118);
            command.SubCommand = 117;
            command.WriteUShort(1);
            command.WriteUShort(time);

            return Comm.Execute(command, true);
        }

        #endregion

        #region IPulsingRamp Overrides

        public virtual int SetPulsingRampTime(UInt16 time)
        {
            // This is subcommand 126 of command 118, which is separate from command 126 used by
            // ResetStatistics. The ramp time is its only word.
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(118);
            command.SubCommand = 126;
            command.WriteUShort(time);

            return Comm.Execute(command, true);
        }

        #endregion

        #region IPulseFrequencyDutyCycleCombo Overrides

        public virtual int SetPulseFrequencyDutyCycleCombo(UInt32 frequency, UInt16 duty)
        {
            // Subcommand 127 sends the frequency as a 32-bit unsigned int followed by the duty
            // word, so both values go in one command instead of two.
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(118);
            command.SubCommand = 127;
            command.WriteUInt(frequency);
            command.WriteUShort(duty);

            return Comm.Execute(command, true);
        }

        #endregion

        #region ISyncTech Overrides

        /// <summary>
        /// 1 - Enable
        /// </summary>
        public virtual int SetSyncTechAutoDataEnabled(bool enabled)
        {
            // Subcommand 302 groups the SyncTech settings, and selector 1 marks auto data enable.
            // Convert.ToUInt16 turns true into 1 and false into 0.
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(118);
            command.SubCommand = 302;
            command.WriteUShort(1);
            command.WriteUShort(Convert.ToUInt16(enabled));
            return Comm.Execute(command, true);
        }

        /// <summary>
        /// 2 - Address
        /// </summary>
        public virtual int SetSyncTechAutoDataAddress(ushort address)
        {
            // Selector 2 sends the auto data address word as given.
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(118);
            command.SubCommand = 302;
            command.WriteUShort(2);
            command.WriteUShort(address);
            return Comm.Execute(command, true);
        }

        /// <summary>
        /// 3 - Cable Termination
        /// </summary>
        public virtual int SetSyncTechCableTermination(bool on)
        {
            // Selector 3 sends cable termination. The bool is converted to 1 or 0 in the same way
            // as the enable flag.
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(118);
            command.SubCommand = 302;
            command.WriteUShort(3);
            command.WriteUShort(Convert.ToUInt16(on));
            return Comm.Execute(command, true);
        }
        #endregion

        #endregion

        #region General Overrides
        /// Clear Faults
        public virtual int ClearFaults()
        {
            // Command 119 is sent with no subcommand and no payload.
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(119);

            return Comm.Execute(command , true);
        }
        #endregion

        #region View Overrides
        /// Firmware Info Commands
        ///  1	ColdFire Bootloader Firmware #
        public virtual int GetColdFireBootloaderFirmwareNumber(ref string firmwareNum)
        {
            // Command 130 reads an identification string, and the single byte written picks which
            // one; here it is 3. The bytes this class sends are 3 to 9 and 13 to 16, which are not
            // the list numbers in the doc comments, so go by the byte written.
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(130);
            command.WriteByte(3);

            int result = Comm.Execute(command, true);

            // On a nonzero result the method returns early and leaves firmwareNum as the caller
            // passed it. Callers must check the return value before using the string.
            if (result != 0)
            {
                return result;
            }

            // Only the first ReceivedDataLength bytes of the reply are decoded, using
            // Encoding.Default. Trim removes leading and trailing whitespace, so a reply of " 1234
            // " becomes "1234".
            firmwareNum = Encoding.Default.GetString(command.ReceivedData, 0, command.ReceivedDataLength).Trim();

            return result;
        }

        /// 2	CommCard Application Firmware #
        public virtual int GetCommCardAppFirmwareNumber(ref string firmwareNum)
        {
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(130);
            // Selector byte 4, with the same early return and decoding as the bootloader getter
            // above.
            command.WriteByte(4);

            int result = Comm.Execute(command, true);

            if (result != 0)
            {
                return result;
            }

            firmwareNum = Encoding.Default.GetString(command.ReceivedData, 0, command.ReceivedDataLength).Trim();

            return result;
        }

        /// 3	CommCard Bootloader Firmware #
        public virtual int GetCommCardBootloaderFirmwareNumber(ref string firmwareNum)
        {
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(130);
            // Selector byte 5. If the call fails, the ref string keeps its incoming value.
            command.WriteByte(5);

            int result = Comm.Execute(command, true);

            if (result != 0)
            {
                return result;
            }

            firmwareNum = Encoding.Default.GetString(command.ReceivedData, 0, command.ReceivedDataLength).Trim();

            return result;
        }

        /// 4	CommCard FPGA Firmware #
        public virtual int GetCommCardFPGAFirmwareNumber(ref string firmwareNum)
        {
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(130);
            // Selector byte 6, with the same request and text decoding.
            command.WriteByte(6);

            int result = Comm.Execute(command, true);

            if (result != 0)
            {
                return result;
            }

            firmwareNum = Encoding.Default.GetString(command.ReceivedData, 0, command.ReceivedDataLength).Trim();

            return result;
        }

        /// 5	DC Control Main FPGA Part #
        public virtual int GetDCControlMainFPGAPartNumber(ref string partNum)
        {

            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(130);
            // The part-number getters follow the same pattern and write into partNum; this one
            // sends selector byte 7.
            command.WriteByte(7);

            int result = Comm.Execute(command, true);

            if (result != 0)
            {
                return result;
            }

            partNum = Encoding.Default.GetString(command.ReceivedData, 0, command.ReceivedDataLength).Trim();

            return result;
        }

        /// 6	DC Control Boost FPGA Part #
        public virtual int GetDCControlBoostFPGAPartNumber(ref string partNum)
        {
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(130);
            // Selector byte 8, with the same early return on a nonzero result.
            command.WriteByte(8);

            int result = Comm.Execute(command, true);

            if (result != 0)
            {
                return result;
            }

            partNum = Encoding.Default.GetString(command.ReceivedData, 0, command.ReceivedDataLength).Trim();

            return result;
        }

        /// 7	DC Control Buck FPGA Part #
        public virtual int GetDCControlBuckFPGAPartNumber(ref string partNum)
        {
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(130);
            // Selector byte 9, the last one in the consecutive run.
            command.WriteByte(9);

            int result = Comm.Execute(command, true);

            if (result != 0)
            {
                return result;
            }

            partNum = Encoding.Default.GetString(command.ReceivedData, 0, command.ReceivedDataLength).Trim();

            return result;
        }

        /// 8	Front Panel Application Software Part #
        public virtual int GetFrontPanelApplicationPartNumber(ref string partNum)
        {
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(130);
            // The selector jumps from 9 to 13 here; bytes 10 to 12 are not sent by any getter in
            // this class.
            command.WriteByte(13);

            int result = Comm.Execute(command, true);

            if (result != 0)
            {
                return result;
            }

            partNum = Encoding.Default.GetString(command.ReceivedData, 0, command.ReceivedDataLength).Trim();

            return result;
        }

        /// 9	Front Panel Bootloader Software Part #
        public virtual int GetFrontPanelBootloaderPartNumber
            (ref string partNum)
        {
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(130);
            // Selector byte 14, with the same decoding.
            command.WriteByte(14);

            int result = Comm.Execute(command, true);

            if (result != 0)
            {
                return result;
            }

            partNum = Encoding.Default.GetString(command.ReceivedData, 0, command.ReceivedDataLength).Trim();

            return result;
        }

        /// 10 Config File 1 Part Number
        public virtual int GetConfigFile1PartNumber
            (ref string partNum)
        {
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(130);
            // Selector byte 15 reads the first config file part number.
            command.WriteByte(15);

            int result = Comm.Execute(command, true);

            if (result != 0)
            {
                return result;
            }

            partNum = Encoding.Default.GetString(command.ReceivedData, 0, command.ReceivedDataLength).Trim();

            return result;
        }

        /// 11 Config File 2 Part Number
        public virtual int GetConfigFile2PartNumber
            (ref string partNum)
        {
            AECommLibrary.AEBusCmdData command = new AECommLibrary.AEBusCmdData(130);
            // Selector byte 16 reads the second config file part number. A failure leaves partNum
            // unchanged, as in the other getters.
            command.WriteByte(16);

            int result = Comm.Execute(command, true);

            if (result != 0)
            {
                return result;
            }

            partNum = Encoding.Default.GetString(command.ReceivedData, 0, command.ReceivedDataLength).Trim();

            return result;
        }
        #endregion
    }
}
