/*
 * Builds and sends one device request per method, mostly settings plus a few read-backs for
 * firmware numbers, phase offset and tuning timeouts. Each method creates a fresh
 * AECommLibrary.AEBusCmdData, sets its command byte and, for most setters, a SubCommand, writes
 * the payload values in a fixed order, and passes it to Comm.Execute. Setters return that status
 * unchanged. Getters return early on any nonzero status and otherwise decode ReceivedData into
 * their ref arguments. Many operations share one subcommand and are told apart by a leading
 * selector value, so the order and type of each write form the request layout. No method reads or
 * writes fields other than Comm, so the calls carry no ordering requirement among themselves.
 */
using System;
using System.Text;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.EEPROM;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.FastDAQ;
using VFP.Forms.ResetStatistics;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;

namespace VFP.Devices
{
    partial class Device_7434684_A00 :
	     AEDevice,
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
         IFrequencyBasicAndMemoryModeMultiLevelPulsing,
         IFrequencyBasicMultiLevelPulsing, 
         IFrequencyBasic, 
         ITuningParametersDualLevelPulsing, 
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
         IFastIgnitionTuning, 
         IFastIgnition,
         IModelBasedMultiLevelPulsing, 
         IModelBasedMultiLevelPulsingAE,
         IPulsingMode, 
         IPulsingParameters, 
         ISyncDelayDualPulsing, 
         ISlaveDualPulsing, 
         IPulsingOutput, 
         IPulseMeasurementDelays, 
         ISweepParametersMultiLevelPulsing,
         IPulsingCapabilities, 
         IPulseWarningFaultStatus,
         IMeasuredPulsingParameters, 
         IPulseWarningErrorThreshold, 
         IPowerEdgeRampingDualPulsing, 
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
         IRecipe, 
         IEditRecipeDualPulsingFinalOutput, 
         IEditRecipeDualPulsing, 
         IEditRecipe, 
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
         IControlLoopGain, 
         IThermistorDCRFColdplateHeatedAmbientDualInverter, 
         IThermistorDCRFColdplateHeatedAmbient, 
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
         ISmithChart, 
         IStatisticsDisplay, 
         IStatisticsParametersDualPulsingAcquisitionPercentMode, 
         ILogging,
         IMonitor, 
         IDataLogging, 
         IInternalLogging, 
         ILoggingEvent, 
         ICommunicationLogging, 
         ISweepLogWithPSync, 
         ISweepLog, 
         ITuningLogDualPulsing, 
         ITuningLog, 
         IFastDAQ, 
         IResetStatistics, 
         IAutoRun, 
         IEasyButton
    {
        #region User Card

        // Sends command 118, subcommand 53, with the readback selector as a single byte followed
        // by the time constant as an unsigned int. The value types set the payload layout, so
        // changing either parameter type changes what the device receives. The Comm.Execute status
        // is returned as is, and callers test it against zero.
        public virtual int SetUserReadbackFilterConfig(byte UserReadbackDAC, uint UserFilterTimeConstant)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)118);
            cmdData.SubCommand = 53;
            cmdData.WriteByte(UserReadbackDAC);
            cmdData.WriteUInt(UserFilterTimeConstant);

            return Comm.Execute(cmdData, true);
        }
        #endregion


        #region Input

        #region dual pulsing

        // Pairs with SetVariableToFixedTuningMode. Both use subcommand 52 and differ only in the
        // leading word, 1 here and 0 there, which is followed by the caller's mode. Swapping the
        // leading values would send the mode under the other method's selector.
        public virtual int SetFixedToVariableTuningMode(ushort mode)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)118);
            cmdData.SubCommand = 52;
            cmdData.WriteUShort(1);
            cmdData.WriteUShort(mode);

            return Comm.Execute(cmdData, true);
        }

        // The leading word 0 selects this variant of subcommand 52. The mode follows it in the
        // same position as in SetFixedToVariableTuningMode.
        public virtual int SetVariableToFixedTuningMode(ushort mode)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)118);
            cmdData.SubCommand = 52;
            cmdData.WriteUShort(0);
            cmdData.WriteUShort(mode);

            return Comm.Execute(cmdData, true);
        }

        // Packs every dual pulsing setting into one subcommand 54 request, so all of them reach
        // the device in a single exchange. The payload is a leading signed word of 1, then the
        // shared enable, duty cycle and frequency, then the state one block, then the state zero
        // block. Both state blocks share one layout, so a field added to one must be added to the
        // other at the same position.
        public virtual int SetDualPulsingControls(ushort pulsingEnabled,
                                                 ushort pulsingDutyCycle,
                                                 uint pulsingFrequency,
                                                 uint stateOneSyncDelay,
                                                 uint stateOneSetpoint,
                                                 ushort stateOneRegulationMode,
                                                 ushort stateOneAutoFreqTuning,
                                                 uint stateOneFixedFreq,
                                                 uint stateOneTuningStartFreq,
                                                 uint stateZeroSyncDelay,
                                                 uint stateZeroSetpoint,
                                                 ushort stateZeroRegulationMode,
                                                 ushort stateZeroAutoFreqTuning,
                                                 uint stateZeroFixedFreq,
                                                 uint stateZeroTuningStartFreq)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)118);
            cmdData.SubCommand = 54;
            // The leading 1 precedes every caller value. Without it, each following field would
            // move one slot in the payload.
            cmdData.WriteShort(1);

            cmdData.WriteUShort(pulsingEnabled);		
            cmdData.WriteUShort(pulsingDutyCycle);	
            cmdData.WriteUInt(pulsingFrequency);		

            cmdData.WriteUInt(stateOneSyncDelay);		
            cmdData.WriteUInt(stateOneSetpoint);		
            cmdData.WriteUShort(stateOneRegulationMode);	
            // Each state block has two zero words between its regulation mode and its auto
            // frequency tuning flag. No parameter feeds them, and removing them would move the
            // fixed and tuning start frequencies that follow.
            cmdData.WriteUShort(0);	        
            cmdData.WriteUShort(0);	          
            cmdData.WriteUShort(stateOneAutoFreqTuning);	
            cmdData.WriteUInt(stateOneFixedFreq);		
            cmdData.WriteUInt(stateOneTuningStartFreq);	

            // The state zero block starts here and repeats the state one layout field for field,
            // including the two zero words after the regulation mode.
            cmdData.WriteUInt(stateZeroSyncDelay);	
            cmdData.WriteUInt(stateZeroSetpoint);		
            cmdData.WriteUShort(stateZeroRegulationMode);
            cmdData.WriteUShort(0);	         
            cmdData.WriteUShort(0);	          
            cmdData.WriteUShort(stateZeroAutoFreqTuning);	
            cmdData.WriteUInt(stateZeroFixedFreq);		
            cmdData.WriteUInt(stateZeroTuningStartFreq);	

            return Comm.Execute(cmdData, true);
        }

        #endregion

        #endregion

        #region  Statistics

        // The FastDAQ setters on subcommand 55 choose their setting with a leading selector: 1 for
        // memory type, 2 for trigger source, 3 for trigger position and 4 for sample rate.
        public virtual int SetFastDAQMemoryType(ushort type)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)118);
            cmdData.SubCommand = 55;
            cmdData.WriteUShort(1);
            cmdData.WriteUShort(type);
            // Selectors 1 to 3 end with a zero word after the value. The selector 4 sample rate
            // setter sends no trailing word and writes its value as an unsigned int instead.
            cmdData.WriteUShort(0);

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetFastDAQTriggerSource(ushort source)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)118);
            cmdData.SubCommand = 55;
            cmdData.WriteUShort(2);
            cmdData.WriteUShort(source);
            cmdData.WriteUShort(0);

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetFastDAQTriggerPosition(ushort position)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)118);
            cmdData.SubCommand = 55;
            cmdData.WriteUShort(3);
            cmdData.WriteUShort(position);
            cmdData.WriteUShort(0);

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetFastDAQSampleRate(uint rate)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)118);
            cmdData.SubCommand = 55;
            // Selector 4 is followed by the rate as an unsigned int, which differs from the
            // word-sized values of selectors 1 to 3.
            cmdData.WriteUShort(4);
            cmdData.WriteUInt(rate);

            return Comm.Execute(cmdData, true);
        }

        // Combines three independent flags into one word for subcommand 56: acquireData sets
        // 0x0001, forceTrigger 0x0002 and stopAcquisition 0x0004. For example, acquireData and
        // stopAcquisition both true send 0x0005, and all three false send 0x0000. Whatever
        // combination is given is sent without checking.
        public virtual int SetFastDAQControl(bool acquireData, bool forceTrigger, bool stopAcquisition)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)118);
            cmdData.SubCommand = 56;

            ushort temp = 0x0000;
            if (acquireData)
            {
                temp |= 0x0001;
            }
            if (forceTrigger)
            {
                temp |= 0x0002;
            }
            if (stopAcquisition)
            {
                temp |= 0x0004;
            }
            // Only the combined mask is written, so the order in which the flags were tested does
            // not affect the result.
            cmdData.WriteUShort(temp);

            return Comm.Execute(cmdData, true);
        }

        #endregion

        #region  Fault

        // Uses command 119 with no subcommand and no payload, and returns the Comm.Execute status.
        public virtual int ClearFaults()
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)119);

            return Comm.Execute(cmdData, true);
        }

        #endregion
        #region Pulsing

        // Subcommand 58 takes the state one time first, then the state zero time, then a zero
        // word. SetFrequencyEdgeRampTime uses the same three-word layout under subcommand 64.
        public virtual int SetPowerEdgeRampTime(ushort state1Time, ushort state0Time)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)118);
            cmdData.SubCommand = 58;
            cmdData.WriteUShort(state1Time);
            cmdData.WriteUShort(state0Time);
            cmdData.WriteUShort(0);

            return Comm.Execute(cmdData, true);
        }
        #endregion

        #region Frequency

        // The fast ignition sweep time and ramp time use separate subcommands, 62 and 63. Each
        // request carries only its single word value, with no selector.
        public virtual int SetFastIgnitionSweepTime(ushort SweepTime)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)118);
            cmdData.SubCommand = 62;
            cmdData.WriteUShort(SweepTime);

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetFastIgnitionRampTime(ushort RampTime)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)118);
            cmdData.SubCommand = 63;
            cmdData.WriteUShort(RampTime);

            return Comm.Execute(cmdData, true);
        }

        // Same layout as SetPowerEdgeRampTime: state one time, then state zero time, then a zero
        // word. Only the subcommand differs.
        public virtual int SetFrequencyEdgeRampTime(ushort state1Time, ushort state0Time)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)118);
            cmdData.SubCommand = 64;
            cmdData.WriteUShort(state1Time);
            cmdData.WriteUShort(state0Time);
            cmdData.WriteUShort(0);

            return Comm.Execute(cmdData, true);
        }

        // Subcommand 66 groups the reflected power settings behind a leading selector: 2 fault
        // threshold, 3 fault timeout, 4 warning timeout, 5 warning threshold, 6 and 7 count
        // resets. Thresholds follow as words and timeouts as unsigned ints, so a selector and its
        // value type must change together.
        public virtual int SetReflectedFaultThreshold(ushort FaultThreshold)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)118);
            cmdData.SubCommand = 66;
            cmdData.WriteUShort(2);
            cmdData.WriteUShort(FaultThreshold);

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetReflectedFaultTimeout(uint FaultTimeout)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)118);
            cmdData.SubCommand = 66;
            cmdData.WriteUShort(3);
            // Selector 3 takes an unsigned int, unlike the word-sized thresholds under selectors 2
            // and 5.
            cmdData.WriteUInt(FaultTimeout);

            return Comm.Execute(cmdData, true);
        }

        // Sends its argument under selector 4 as an unsigned int, the same layout
        // SetReflectedFaultTimeout uses under selector 3.
        public virtual int SetReflectedWarningTimeout(uint FaultTimeout)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)118);
            cmdData.SubCommand = 66;
            cmdData.WriteUShort(4);
            cmdData.WriteUInt(FaultTimeout);

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetReflectedWarningThreshold(ushort WarningThreshold)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)118);
            cmdData.SubCommand = 66;
            cmdData.WriteUShort(5);
            cmdData.WriteUShort(WarningThreshold);

            return Comm.Execute(cmdData, true);
        }

        // The reset requests put a zero word in the value slot after the selector, giving them the
        // same shape as the threshold setters. This method uses selector 6 and
        // ResetReflectedFaultCount uses 7.
        public virtual int ResetReflectedWarningCount()
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)118);
            cmdData.SubCommand = 66;
            cmdData.WriteUShort(6);
            cmdData.WriteUShort(0);

            return Comm.Execute(cmdData, true);
        }

        public virtual int ResetReflectedFaultCount()
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)118);
            cmdData.SubCommand = 66;
            cmdData.WriteUShort(7);
            cmdData.WriteUShort(0);

            return Comm.Execute(cmdData, true);
        }

        // Subcommand 67 carries the mode word alone. No range check is made here, so any ushort is
        // sent as given.
        public virtual int SetSweepAutoFrequencyMode(ushort mode)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)118);
            cmdData.SubCommand = 67;
            cmdData.WriteUShort(mode);

            return Comm.Execute(cmdData, true);
        }

        // Subcommand 69 uses selector 1 for the pulse frequency warning threshold and selector 2
        // for the duty cycle threshold. In both cases the threshold follows the selector as a
        // word.
        public virtual int SetPulseFrequencyWarningThreshold(ushort threshold)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)118);
            cmdData.SubCommand = 69;
            cmdData.WriteUShort(1);
            cmdData.WriteUShort(threshold);

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetPulseDutyCycleWarningThreshold(ushort threshold)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)118);
            cmdData.SubCommand = 69;
            cmdData.WriteUShort(2);
            cmdData.WriteUShort(threshold);

            return Comm.Execute(cmdData, true);
        }

        // Subcommands 71, 72, 79, 81 and 86 in this group each carry a single word with no
        // selector, so the subcommand alone decides which setting the value reaches.
        public virtual int SetStatisticsPulseFreqDutySampleCount(ushort count)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)118);
            cmdData.SubCommand = 71;
            cmdData.WriteUShort(count);

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetUserCardLowScale(ushort UserCardLowScale)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)118);
            cmdData.SubCommand = 72;
            cmdData.WriteUShort(UserCardLowScale);

            return Comm.Execute(cmdData, true);
        }

        // Subcommand 73 is shared with SetStatisticsPulseMaskTime. Selector 0 carries the mask
        // mode, and selectors 1 to 4 carry mask times.
        public virtual int SetStatisticsPulseMaskMode(ushort mode)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)118);
            cmdData.SubCommand = 73;
            cmdData.WriteUShort(0);
            cmdData.WriteUShort(mode);

            return Comm.Execute(cmdData, true);
        }

        // Maps state and mode to a subcommand 73 selector. State 1 with mode 0 gives 1, state 1
        // with any other mode gives 3, any other state with mode 0 gives 2, and every remaining
        // case gives 4. Only the exact values 1 and 0 are tested. For example, state 0 with mode 2
        // sends selector 4 and then the time, and so does state 7 with mode 2.
        public virtual int SetStatisticsPulseMaskTime(ushort time, int state, int mode)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)118);
            cmdData.SubCommand = 73;

            // The combined test must come first. If it were checked after the single-condition
            // branches, state 1 with mode 0 would land in selector 3.
            if ((state == 1) && (mode == 0))
            {
                cmdData.WriteUShort(1);
            }
            else if (state == 1)
            {
                cmdData.WriteUShort(3);
            }
            else if (mode == 0)
            {
                cmdData.WriteUShort(2);
            }
            else
            {
                cmdData.WriteUShort(4);
            }
            cmdData.WriteUShort(time);

            return Comm.Execute(cmdData, true);
        }

        // Subcommands 74 and 75 both start with a selector word. Sample rate is 74 selector 1,
        // sample count is 75 selector 1, and pulsing sample count is 75 selector 2, so only the
        // subcommand separates rate from count.
        public virtual int SetStatisticsSampleRate(ushort rate)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)118);
            cmdData.SubCommand = 74;
            cmdData.WriteUShort(1);
            cmdData.WriteUShort(rate);

            return Comm.Execute(cmdData, true);
        }
        public virtual int SetStatisticsSampleCount(ushort count)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)118);
            cmdData.SubCommand = 75;
            cmdData.WriteUShort(1);
            cmdData.WriteUShort(count);

            return Comm.Execute(cmdData, true);
        }
        public virtual int SetStatisticsPulsingSampleCount(ushort count)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)118);
            cmdData.SubCommand = 75;
            cmdData.WriteUShort(2);
            cmdData.WriteUShort(count);

            return Comm.Execute(cmdData, true);
        }

        // The subcommand 76 settings all send an unsigned int after a word selector: 1 for start
        // delay, 2 for maximum tuning count and 3 for tuning step time.
        public virtual int SetFastIgnitionStartDelay(uint delay)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)118);
            cmdData.SubCommand = 76;
            cmdData.WriteUShort(1);
            cmdData.WriteUInt(delay);

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetFastIgnitionMaxTuningCount(uint count)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)118);
            cmdData.SubCommand = 76;
            cmdData.WriteUShort(2);
            cmdData.WriteUInt(count);

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetFastIgnitionTuningStepTime(uint time)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)118);
            cmdData.SubCommand = 76;
            cmdData.WriteUShort(3);
            cmdData.WriteUInt(time);

            return Comm.Execute(cmdData, true);
        }

        // Sends minimum, maximum and inflection on subcommand 77 in that order. The values are not
        // compared, so a minimum above the maximum is sent as given.
        public virtual int SetPulsingMeasurementDelays(ushort minimum, ushort maximum, ushort inflection)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)118);
            cmdData.SubCommand = 77;
            cmdData.WriteUShort(minimum);
            cmdData.WriteUShort(maximum);
            cmdData.WriteUShort(inflection);

            return Comm.Execute(cmdData, true);
        }

        // Converts state to a selector word before the direction: state 1 gives 1, state 0 gives
        // 2, and any other state gives 0. For example, state 0 with dir 1 sends 2 and then 1. The
        // mapping is not the identity, so writing state directly would swap the two named cases.
        public virtual int SetFrequencyStepDirection(int state, ushort dir)
        { 
            var cmdData = new AECommLibrary.AEBusCmdData((byte)118);
            cmdData.SubCommand = 78;
             if (state == 1)
            {
                cmdData.WriteUShort(1);
            }
            else if (state == 0)
            {
                cmdData.WriteUShort(2);
            }
            else
            {
                cmdData.WriteUShort(0);
            }
            cmdData.WriteUShort(dir);

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetControlLoopGain(ushort gain)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)118);
            cmdData.SubCommand = 79;
            cmdData.WriteUShort(gain);

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetGammaAverageMaskMode(ushort mode)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)118);
            cmdData.SubCommand = 81;
            cmdData.WriteUShort(mode);

            return Comm.Execute(cmdData, true);
        }

        // Selector 1 on subcommand 83 is followed by the minimum and then the maximum frequency,
        // both as unsigned ints. Their order is not checked.
        public virtual int SetSweepSkipFrequencyRange(uint minimum, uint maximum)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)118);
            cmdData.SubCommand = 83;
            cmdData.WriteUShort(1);
            cmdData.WriteUInt(minimum);
            cmdData.WriteUInt(maximum);

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetStatisticsAcquisitionMode(ushort mode)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)118);
            cmdData.SubCommand = 86;
            cmdData.WriteUShort(mode);

            return Comm.Execute(cmdData, true);
        }

        // Subcommand 88 takes the register word followed by the count as an unsigned int, with no
        // selector in front.
        public virtual int SetUserCardNumberExternalFeedbackInputs(ushort externalReg, uint num)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)118);
            cmdData.SubCommand = 88;
            cmdData.WriteUShort(externalReg);
            cmdData.WriteUInt(num);

            return Comm.Execute(cmdData, true);
        }

        #endregion Frequency

        #region  Model based tuning parameters
        // The model based setters share subcommand 89 and a two-byte header. The first byte
        // selects the parameter: 0 mode, 1 reference angle, 2 loop coefficient, 3 detune angle, 4
        // initial gamma threshold, 10 gamma reference point, 11 gamma reference real, 12 gamma
        // reference imaginary. The second byte encodes state, and the value follows it.
        public virtual int SetModelBasedTuningMode(int state, uint mode)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)118);
            cmdData.SubCommand = 89;
            cmdData.WriteByte(0);
            // State 0 becomes header byte 2, and every other state, negative ones included,
            // becomes 0. As a result, state 1 and state 3 produce identical requests.
            if (state == 0)
            {
                cmdData.WriteByte(2);
            }
            else
            {
                cmdData.WriteByte(0);
            }
            // The mode goes out as an unsigned int after the two header bytes. Selectors 1, 2, 4
            // and 10 use the same unsigned form.
            cmdData.WriteUInt(mode);

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetModelBasedReferenceAngle(int state, uint angle)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)118);
            cmdData.SubCommand = 89;
            cmdData.WriteByte(1);
            if (state == 0)
            {
                cmdData.WriteByte(2);
            }
            else
            {
                cmdData.WriteByte(0);
            }
            cmdData.WriteUInt(angle);

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetModelBasedLoopCoefficient(int state, uint coefficient)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)118);
            cmdData.SubCommand = 89;
            cmdData.WriteByte(2);
            if (state == 0)
            {
                cmdData.WriteByte(2);
            }
            else
            {
                cmdData.WriteByte(0);
            }
            cmdData.WriteUInt(coefficient);

            return Comm.Execute(cmdData, true);
        }

        // Detune angle is written with WriteInt, so negative angles are sent signed, unlike the
        // unsigned values under selectors 0, 1, 2, 4 and 10.
        public virtual int SetModelBasedDetuneAngle(int state, int angle)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)118);
            cmdData.SubCommand = 89;
            cmdData.WriteByte(3);
            if (state == 0)
            {
                cmdData.WriteByte(2);
            }
            else
            {
                cmdData.WriteByte(0);
            }
            cmdData.WriteInt(angle);

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetModelBasedInitialGammaThreshold(int state, uint threshold)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)118);
            cmdData.SubCommand = 89;
            cmdData.WriteByte(4);
            if (state == 0)
            {
                cmdData.WriteByte(2);
            }
            else
            {
                cmdData.WriteByte(0);
            }
            cmdData.WriteUInt(threshold);

            return Comm.Execute(cmdData, true);
        }

        // Selector 10 comes after a gap from selector 4, and the state header rule is the same as
        // for the other subcommand 89 setters.
        public virtual int SetGammaReferencePoint(int state, uint point)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)118);
            cmdData.SubCommand = 89;
            cmdData.WriteByte(10);
            if (state == 0)
            {
                cmdData.WriteByte(2);
            }
            else
            {
                cmdData.WriteByte(0);
            }
            cmdData.WriteUInt(point);

            return Comm.Execute(cmdData, true);
        }

        // The real and imaginary gamma references are signed ints under selectors 11 and 12. They
        // follow the same header rule, state 0 to 2 and anything else to 0.
        public virtual int SetGammaReferenceReal(int state, int reference)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)118);
            cmdData.SubCommand = 89;
            cmdData.WriteByte(11);
            if (state == 0)
            {
                cmdData.WriteByte(2);
            }
            else
            {
                cmdData.WriteByte(0);
            }
            cmdData.WriteInt(reference);

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetGammaReferenceImaginary(int state, int reference)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)118);
            cmdData.SubCommand = 89;
            cmdData.WriteByte(12);
            if (state == 0)
            {
                cmdData.WriteByte(2);
            }
            else
            {
                cmdData.WriteByte(0);
            }
            cmdData.WriteInt(reference);

            return Comm.Execute(cmdData, true);
        }
        // Frequency Tuning Mask Time
        public virtual int SetFrequencyTuningMaskTime(int state, ushort maskTime)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)118);
            cmdData.SubCommand = 94;
            // State 0 sends a signed word 0 and any other state sends 1. This differs from the
            // subcommand 89 setters, where state 0 sends 2, so the two mappings cannot be swapped
            // for each other.
            if (state == 0)
            {
                cmdData.WriteShort(0);
            }
            else
            {
                cmdData.WriteShort(1);
            }
            cmdData.WriteUShort(maskTime);

            return Comm.Execute(cmdData, true);
        }

        #endregion Model based tuning parameters

        #region LoopOperation

        // RF bias DAC manual mode and offset use subcommands 300 and 301. Each carries a single
        // word value with no selector.
        public virtual int SetRFBiasDACManualMode(ushort mode)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)118);
            cmdData.SubCommand = 300;
            cmdData.WriteUShort(mode);

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetRFBiasDACOffset(ushort offset)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)118);
            cmdData.SubCommand = 301;
            cmdData.WriteUShort(offset);

            return Comm.Execute(cmdData, true);
        }

        #endregion

        #region Reset

        // Command 126 sends the index word as its only payload. Which statistics it resets is
        // decided by the device.
        public virtual int ResetStatistics(ushort index)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)126);
            cmdData.WriteUShort(index);

            return Comm.Execute(cmdData, true);
        }

        #endregion

        #region Firmware

        // The four firmware getters share command 130 and differ only in the selector byte: 3
        // here, 4 for comm card application, 5 for comm card bootloader and 6 for comm card FPGA.
        // If the status is nonzero, firmwareNum keeps the caller's value. On success it holds the
        // reply text, and an empty reply gives an empty string.
        public virtual int GetColdFireBootloaderFirmwareNumber(ref string firmwareNum)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)130);
            cmdData.WriteByte(3); 

            var result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result; 
            }

            // Decodes only the first ReceivedDataLength bytes rather than the whole ReceivedData
            // array, using the platform default encoding. Trim then removes leading and trailing
            // whitespace from the reply.
            firmwareNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return result; 
        }

        public virtual int GetCommCardAppFirmwareNumber(ref string firmwareNum)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)130);
            // Selector 4 is the only difference from the other firmware getters, so the reply
            // handling below is identical.
            cmdData.WriteByte(4); 

            var result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result; 
            }

            firmwareNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return result; 
        }

        public virtual int GetCommCardBootloaderFirmwareNumber(ref string firmwareNum)
        { 
            var cmdData = new AECommLibrary.AEBusCmdData((byte)130);
            cmdData.WriteByte(5); 

            var result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result; 
            }

            firmwareNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return result; 
        }


        public virtual int GetCommCardFPGAFirmwareNumber(ref string firmwareNum)
        { 
            var cmdData = new AECommLibrary.AEBusCmdData((byte)130);
            cmdData.WriteByte(6); 

            var result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result; 
            }

            firmwareNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return result; 
        }

        #endregion

        #region CEX

        // Command 132 with selector byte 0. On success the first two reply bytes become
        // PhaseOffset through BitConverter, which uses the machine's byte order. On failure
        // PhaseOffset is left untouched.
        public virtual int GetCexPhaseOffset(ref ushort PhaseOffset)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)132);
            cmdData.WriteByte(0);

            var result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            // ToUInt16 reads offset 0 and 1, so ReceivedData must hold at least two bytes or
            // BitConverter throws.
            PhaseOffset = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }

        #endregion CEX

        #region Tuning Values

        // Command 138 with no payload returns one unsigned int, read from reply offset 0.
        // GetTuningTimeoutValues sends the same command with a selector byte of 1 and reads a
        // longer reply.
        public virtual int GetTuningTimeoutValue(ref uint timeout)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)138);
            var result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            timeout = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return result;
        }

        // The selector 1 reply layout is bytes 0 to 3 for time, 4 to 5 for mode, 6 to 7 for state
        // one gamma and 8 to 9 for state zero gamma. The reply must hold at least ten bytes or
        // BitConverter throws. All four refs are set only after a zero status.
        public virtual int GetTuningTimeoutValues(ref uint time, ref ushort mode, ref ushort state1Gamma, ref ushort state0Gamma)
        {
            var cmdData = new AECommLibrary.AEBusCmdData((byte)138);
            cmdData.WriteByte(1);
            var result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            // The offsets follow from field sizes: the uint at 0 takes four bytes, so mode starts
            // at 4, and each ushort takes two, which gives 6 and 8.
            time = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
            state1Gamma = BitConverter.ToUInt16(cmdData.ReceivedData, 6);
            state0Gamma = BitConverter.ToUInt16(cmdData.ReceivedData, 8);

            return result;
        }

        #endregion Tuning Values
    }
}
