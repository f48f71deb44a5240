/*
 * Builds write commands for one device model and sends them. Each method packs its arguments into
 * a new AEBusCmdData under command code 118, or 99 for the PIN, and passes it to Comm.Execute,
 * returning that call's int result unchanged. Many methods share one subcommand and are told apart
 * only by a leading selector word or by an extra trailing word, so the payload layout decides
 * which setting changes, not the method name. Overloads that take an int state turn it into a code
 * that goes before the value. No state is kept between calls, so these setters can be called in
 * any order.
 */
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Serialization;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.PerformanceMonitor;

using AECommLibrary;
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
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.Pulsing;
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
    #region Devices
    internal partial class Device_7434760_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IExtendedPINReadOnly, IArcConfiguration, IArcConfigurationCustomExtended, IArcConfigurationCustom, IArcStatus, IArcStatusCumulativeOnly, ICexControl, IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1, IPulseMeasurementDelaysFreqMode, IPulsingCapabilities, IMeasuredPulsingParametersPsyncBurstOutputDelays, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsingOffState, IFrequencyEdgeRampingDualPulsing, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersGammaAvgMask, IConfigurableIgnitionMultiLevelPulsing, IContinuousSweep, IModelBasedMultiLevelPulsingSteadyStateThreshold, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IUserReadbackFilterConfig, IUserCardLowScale, IPSyncInMultiplier, IDualPulsingParamConsolidated, ISetpointChangeMaskTime, IUnlockedFaultLatchState, IIMDControl, IDeviceConfig, ISyncTech, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionTimeWindow, IStatisticsParametersDualPulsingTimeWindow, IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ, IPINEdit, IExtendedPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor, IRegisterEditorDualPulsing, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IBuckLEM, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IMeasurementDelayTimeDualPulsing, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun
    {
        #region Commands
        #region PIN Management

        /// <remarks>Command Code: 99</remarks>
        public override int SetPINNumber(ushort section, string PIN)
        {
            // The PIN goes under command code 99 rather than 118 like every other setter here. The
            // section number comes first, then the PIN text, then zero filler.
            AEBusCmdData Data = new AEBusCmdData(99);
            Data.WriteUShort(section);
            Data.WriteString(PIN);
            // The filler count is 32 minus the PIN length, so a 4-character PIN such as "1234" is
            // followed by 28 zero units. If WriteString writes one unit per character, PIN and
            // filler always total 32, whatever the PIN length.
            Data.WriteZeroFiller(32 - PIN.Length);
            // The int from Comm.Execute is returned as is. Nothing here checks it, so callers must
            // inspect it themselves.
            return Comm.Execute(Data, true);
        }
        #endregion

        #region Tuning and Ramping

        /// <remarks>Command Code: 118 SubCommand: 1</remarks>
        public virtual int SetFrequencyStepMinimum(uint min)
        {
            // Subcommands 1 and 2 carry a uint, while the gain subcommands 3 and 4 carry a ushort.
            // The Write call fixes the field width, so changing a parameter's type also changes
            // the payload size.
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 1;
            Data.WriteUInt(min);
            return Comm.Execute(Data, true);
        }

        /// <remarks>Command Code: 118 SubCommand: 2</remarks>
        public virtual int SetFrequencyStepMaximum(uint max)
        {
            // Same layout as the minimum setter, one uint, and only the subcommand number differs.
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 2;
            Data.WriteUInt(max);
            return Comm.Execute(Data, true);
        }

        /// <remarks>Command Code: 118 SubCommand: 3</remarks>
        public virtual int SetStepUpGain(ushort gain)
        {
            // The step-up and step-down gains differ only by subcommand, 3 versus 4. Each sends
            // one ushort.
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 3;
            Data.WriteUShort(gain);
            return Comm.Execute(Data, true);
        }

        /// <remarks>Command Code: 118 SubCommand: 4</remarks>
        public virtual int SetStepDownGain(ushort gain)
        {
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 4;
            Data.WriteUShort(gain);
            return Comm.Execute(Data, true);
        }

        /// <remarks>Command Code: 118 SubCommand: 6</remarks>
        public virtual int SetGammaThresholdHigh(ushort threshold)
        {
            // This overload sends only the threshold, with no state code in front. That gives a
            // one-word payload, where the two-argument overload below sends two words.
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 6;
            Data.WriteUShort(threshold);
            return Comm.Execute(Data, true);
        }

        /// <remarks>Command Code: 118 SubCommand: 6</remarks>
        public virtual int SetGammaThresholdHigh(int state, ushort threshold)
        {
            // Config State must be 0 or 1
            // state 0 = 2 
            // state 1 = 1 
            // state DC = 3 

            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 6;
            // Any state other than 0 or 1, for example -1 or 5, reaches the final branch and is
            // sent as 3. Nothing in this method rejects a state value.
            if (state == 0)
            {
                Data.WriteUShort(2);
            }
            else if (state == 1)
            {
                Data.WriteUShort(1);
            }
            else
            {
                Data.WriteUShort(3);
            }
            // The threshold always follows the state code. For example, state 0 with threshold 400
            // sends the words 2 then 400.
            Data.WriteUShort(threshold);

            return Comm.Execute(Data, true);
        }

        /// <remarks>Command Code: 118 SubCommand: 7</remarks>
        public virtual int SetGammaThresholdLow(ushort threshold)
        {
            // Low-threshold counterpart of the stateless high setter, with subcommand 7 instead of
            // 6 and one ushort.
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 7;
            Data.WriteUShort(threshold);
            return Comm.Execute(Data, true);
        }

        // Same state translation and two-word layout as the two-argument SetGammaThresholdHigh,
        // but under subcommand 7. State 1 with threshold 500 yields the words 1 then 500, and any
        // unlisted state yields 3 first.
        public virtual int SetGammaThresholdLow(int state, ushort threshold)
        {
            // Config State must be 0 or 1
            // state 0 = 2 
            // state 1 = 1 
            // state DC = 3 

            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 7;
            if (state == 0)
            {
                Data.WriteUShort(2);
            }
            else if (state == 1)
            {
                Data.WriteUShort(1);
            }
            else
            {
                Data.WriteUShort(3);
            }
            Data.WriteUShort(threshold);

            return Comm.Execute(Data, true);
        }

        /// <remarks>Command Code: 118 SubCommand: 8</remarks>
        public virtual int SetMaxTuningCount(ushort count)
        {
            // The count is a ushort here, while the fast-ignition maximum tuning count under
            // subcommand 76 takes a uint.
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 8;
            Data.WriteUShort(count);
            return Comm.Execute(Data, true);
        }

        /// <remarks>Command Code: 118 SubCommand: 8</remarks>
        public virtual int SetMaxTuningCountPulsing(ushort count)
        {
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 8;
            Data.WriteUShort(count);
            // This uses the same subcommand 8 as SetMaxTuningCount, and this trailing signed 1 is
            // the only payload difference. Count 20 sends 20 then 1 here, but just 20 from
            // SetMaxTuningCount.
            Data.WriteShort(1);
            return Comm.Execute(Data, true);
        }

        /// <remarks>Command Code: 118 SubCommand: 15</remarks>
        public virtual int SetIgnitionMode(ushort mode)
        {
            // The ignition mode is one ushort with no selector word ahead of it.
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 15;
            Data.WriteUShort(mode);
            return Comm.Execute(Data, true);
        }

        /// <remarks>Command Code: 118 SubCommand: 16</remarks>
        public virtual int SetCexLockMode(ushort LockMode)
        {
            // The lock mode (subcommand 16) and the output mode (subcommand 20) each send one
            // ushort.
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 16;
            Data.WriteUShort(LockMode);
            return Comm.Execute(Data, true);
        }

        /// <remarks>Command Code: 118 SubCommand: 17</remarks>
        public virtual int SetScanStepSize(uint stepSize)
        {
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 17;
			// The scan step size is written as a uint, wider than the ushort values sent by the
			// neighbouring subcommands 16 and 20.
			Data.WriteUInt(stepSize);
			return Comm.Execute(Data, true);
        }

        /// <remarks>Command Code: 118 SubCommand: 20</remarks>
        public virtual int SetCexOutputMode(ushort OutputMode)
        {
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 20;
            Data.WriteUShort(OutputMode);
            return Comm.Execute(Data, true);
        }

        /// <remarks>Command Code: 118 SubCommand: 22</remarks>
        public virtual int SetTuningStepTime(ushort time)
        {
            // The stateless overload sends only the time. The state overload below puts a state
            // code in front of it.
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 22;
            Data.WriteUShort(time);
            return Comm.Execute(Data, true);
        }

        /// <remarks>Command Code: 118 SubCommand: 22</remarks>
        public virtual int SetTuningStepTime(int state, ushort time)
        {
            // Config State must be 0 or 1
            // state 0 = 2 
            // state 1 = 1 
            // state DC = 3 

            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 22;

            // Same mapping as the gamma-threshold overloads. State 0 with time 100 sends 2 then
            // 100, state 1 sends 1 then 100, and anything else sends 3 then 100.
            if (state == 0)
            {
                Data.WriteUShort(2);
            }
            else if (state == 1)
            {
                Data.WriteUShort(1);
            }
            else
            {
                Data.WriteUShort(3);
            }

            Data.WriteUShort(time);
            return Comm.Execute(Data, true);
        }

        /// <remarks>Command Code: 118 SubCommand: 23</remarks>
        public virtual int SetTuningGainDelay(ushort delay)
        {
            // The gain delay is a single ushort under subcommand 23.
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 23;
            Data.WriteUShort(delay);
            return Comm.Execute(Data, true);
        }

        /// <remarks>Command Code: 118 SubCommand: 43</remarks>
        public virtual int SetIMDFilterFrequency(ushort frequency)
        {
            // The IMD filter frequency and the output phase offset (subcommands 43 and 44) are
            // each one unsigned ushort.
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 43;
            Data.WriteUShort(frequency);
            return Comm.Execute(Data, true);
        }

        /// <remarks>Command Code: 118 SubCommand: 44</remarks>
        public virtual int SetOutputPhaseOffset(ushort OutputPhaseOffset)
        {
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 44;
            Data.WriteUShort(OutputPhaseOffset);
            return Comm.Execute(Data, true);
        }

        /// <remarks>Command Code: 118 SubCommand: 45</remarks>
        public virtual int SetUserPowerCorrectionCoefficient(short coeff)
        {
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 45;
            // The coefficient is written with WriteShort because it is signed. That lets callers
            // pass values below zero, unlike the ushort setters around it.
            Data.WriteShort(coeff);
            return Comm.Execute(Data, true);
        }

        /// <remarks>Command Code: 118 SubCommand: 49</remarks>
        public virtual int SetUserLimitMemoryMode(ushort mode)
        {
            // The memory-mode setters for subcommands 49 and 51 each send just the mode word, with
            // no selector.
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 49;
            Data.WriteUShort(mode);
            return Comm.Execute(Data, true);
        }

        /// <remarks>Command Code: 118 SubCommand: 51</remarks>
        public virtual int SetFixedFrequencyMemoryMode(ushort mode)
        {
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 51;
            Data.WriteUShort(mode);
            return Comm.Execute(Data, true);
        }

        /// <remarks>Command Code: 118 SubCommand: 52</remarks>
        public virtual int SetFixedToVariableTuningMode(ushort mode)
        {
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 52;
            // Both tuning-mode setters share subcommand 52. This one writes a leading 1 before the
            // mode, while SetVariableToFixedTuningMode writes only the mode. The payload length,
            // two words versus one, is what separates them.
            Data.WriteUShort(1);
            Data.WriteUShort(mode);
            return Comm.Execute(Data, true);
        }

        /// <remarks>Command Code: 118 SubCommand: 52</remarks>
        public virtual int SetVariableToFixedTuningMode(ushort mode)
        {
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 52;
            // The mode is sent alone, with no leading word, in contrast to
            // SetFixedToVariableTuningMode.
            Data.WriteUShort(mode);
            return Comm.Execute(Data, true);
        }
        #endregion

        #region MultilevelPulsing

        /// <remarks>Command Code: 118 SubCommand: 53</remarks>
        public virtual int SetUserReadbackFilterConfig(byte UserReadbackDAC, uint UserFilterTimeConstant)
        {
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 53;
            // The DAC selector is written as a single byte and the time constant as a uint. The
            // payload therefore mixes widths, and reordering these two calls would change which
            // bytes the device reads as each field.
            Data.WriteByte(UserReadbackDAC);
            Data.WriteUInt(UserFilterTimeConstant);
            return Comm.Execute(Data, true);
        }

        /// <remarks>Command Code: 118 SubCommand: 54</remarks>
        public virtual int SetDualPulsingControls(ushort pulsingEnabled, ushort pulsingDutyCycle, uint pulsingFrequency, uint stateOneSyncDelay, uint stateOneSetpoint, ushort stateOneRegulationMode, ushort stateOneAutoFreqTuning, uint stateOneFixedFreq, uint stateOneTuningStartFreq, uint stateZeroSyncDelay, uint stateZeroSetpoint, ushort stateZeroRegulationMode, ushort stateZeroAutoFreqTuning, uint stateZeroFixedFreq, uint stateZeroTuningStartFreq)
        {
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 54;
            // This signed 1 is a payload word that comes before every pulsing field. It is written
            // in addition to the SubCommand property set on the line above.
            Data.WriteShort(1); // SubCommand
            // Enable, duty cycle and pulse frequency are shared by both states, so they come once,
            // before the two per-state blocks.
            Data.WriteUShort(pulsingEnabled);
            Data.WriteUShort(pulsingDutyCycle);
            Data.WriteUInt(pulsingFrequency);
            // The state one block runs: sync delay, setpoint, regulation mode, two fixed zero
            // words, auto-tuning flag, fixed frequency, tuning start frequency. The state zero
            // block repeats this exact order, so both blocks must change together.
            Data.WriteUInt(stateOneSyncDelay);
            Data.WriteUInt(stateOneSetpoint);
            Data.WriteUShort(stateOneRegulationMode);
            // The ignition mode and channel mask for state one are not parameters of this method.
            // They are always sent as 0.
            Data.WriteUShort(0); // Ignition Mode
            Data.WriteUShort(0); // Channel Mask
            Data.WriteUShort(stateOneAutoFreqTuning);
            Data.WriteUInt(stateOneFixedFreq);
            Data.WriteUInt(stateOneTuningStartFreq);
            // The state zero block comes after state one even though the enable and shared fields
            // precede both. Its zeros at the same offsets keep the two blocks the same width.
            Data.WriteUInt(stateZeroSyncDelay);
            Data.WriteUInt(stateZeroSetpoint);
            Data.WriteUShort(stateZeroRegulationMode);
            Data.WriteUShort(0); // Ignition Mode
            Data.WriteUShort(0); // Channel Mask
            Data.WriteUShort(stateZeroAutoFreqTuning);
            Data.WriteUInt(stateZeroFixedFreq);
            Data.WriteUInt(stateZeroTuningStartFreq);

            return Comm.Execute(Data, true);
        }

        /// <remarks>Command Code: 118 SubCommand: 55</remarks>
        public virtual int SetFastDAQMemoryType(ushort type)
        {
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 55;
            // Subcommand 55 is shared by several setters, and this first word picks the field: 1
            // memory type, 2 trigger source, 3 trigger position, 4 sample rate.
            Data.WriteUShort(1);
            Data.WriteUShort(type);
            // The trailing zero fills the third word. The threshold trigger setter puts its
            // threshold in this same slot.
            Data.WriteUShort(0);
            return Comm.Execute(Data, true);
        }

        /// <remarks>Command Code: 118 SubCommand: 55</remarks>
        public virtual int SetFastDAQTriggerSource(ushort source)
        {
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 55;
            Data.WriteUShort(2);
            Data.WriteUShort(source);
            Data.WriteUShort(0);
            return Comm.Execute(Data, true);
        }

        // This uses the same selector 2 as SetFastDAQTriggerSource but sends the threshold where
        // that method writes 0. Calling it with threshold 0 therefore builds the same payload as
        // SetFastDAQTriggerSource.
        public virtual int SetFastDAQThresholdTriggerSource(ushort source, ushort threshold)
        {
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 55;
            Data.WriteUShort(2);
            Data.WriteUShort(source);
            Data.WriteUShort(threshold);
            return Comm.Execute(Data, true);
        }

        /// <remarks>Command Code: 118 SubCommand: 55</remarks>
        public virtual int SetFastDAQTriggerPosition(ushort position)
        {
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 55;
            // Selector 3 is followed by the position and then a zero word, matching the three-word
            // shape of selectors 1 and 2.
            Data.WriteUShort(3);
            Data.WriteUShort(position);
            Data.WriteUShort(0);
            return Comm.Execute(Data, true);
        }

        /// <remarks>Command Code: 118 SubCommand: 55</remarks>
        public virtual int SetFastDAQSampleRate(uint rate)
        {
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 55;
            Data.WriteUShort(4);
            // The rate is a uint after selector 4, with no trailing word. The payload is one
            // ushort plus one uint rather than three ushorts.
            Data.WriteUInt(rate);
            return Comm.Execute(Data, true);
        }

        /// <remarks>Command Code: 118 SubCommand: 56</remarks>
        public virtual int SetFastDAQControl(bool acquireData, bool forceTrigger, bool stopAcquisition)
        {
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 56;
            // The flags are combined into one word: bit 0 acquire, bit 1 force trigger, bit 2
            // stop. With acquireData and stopAcquisition true and forceTrigger false the word is
            // 0b101, which is 5. All false sends 0. No combination is filtered out before sending.
            ushort controlByte = 0;
            if (acquireData)
            {
                controlByte |= 0b1;
            }
            if (forceTrigger)
            {
                controlByte |= 0b10;
            }
            if (stopAcquisition)
            {
                controlByte |= 0b100;
            }
            Data.WriteUShort(controlByte);
            return Comm.Execute(Data, true);
        }

        /// <remarks>Command Code: 118 SubCommand: 58</remarks>
        public virtual int SetPowerEdgeRampTime(ushort state1Time, ushort state0Time, ushort offStateTime)
        {
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 58;
            // The three times are written in parameter order: state one, state zero, then off
            // state.
            Data.WriteUShort(state1Time);
            Data.WriteUShort(state0Time);
            Data.WriteUShort(offStateTime);
            return Comm.Execute(Data, true);
        }

        /// <remarks>Command Code: 118 SubCommand: 62</remarks>
        public virtual int SetFastIgnitionSweepTime(ushort SweepTime)
        {
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 62;
            Data.WriteUShort(SweepTime);
            return Comm.Execute(Data, true);
        }

        /// <remarks>Command Code: 118 SubCommand: 62</remarks>
        public virtual int SetFastIgnitionSweepTime(int state, ushort SweepTime)
        {
            // The stateless overload sends only the sweep time. This one puts a state code in
            // front of it.
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 62;

            // Config State must be 0 or 1
            // state 0 = 0 
            // state 1 = 1 
            // state DC = 1

            if (state == 0)
            {
                Data.WriteUShort(0);
            }
            else
            {
                Data.WriteUShort(1);
            }

            Data.WriteUShort(SweepTime);
            return Comm.Execute(Data, true);
        }

        /// <remarks>Command Code: 118 SubCommand: 63</remarks>
        public virtual int SetFastIgnitionRampTime(ushort RampTime)
        {
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 63;
            Data.WriteUShort(RampTime);
            return Comm.Execute(Data, true);
        }

        /// <remarks>Command Code: 118 SubCommand: 63</remarks>
        public virtual int SetFastIgnitionRampTime(int state, ushort RampTime)
        {
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 63;

            // Same mapping as the sweep-time overload: 0 for state 0 and 1 for all others. There
            // is no third code here, unlike the gamma and step-time setters.
            if (state == 0)
            {
                Data.WriteUShort(0);
            }
            else
            {
                Data.WriteUShort(1);
            }

            Data.WriteUShort(RampTime);
            return Comm.Execute(Data, true);
        }


        /// <remarks>Command Code: 118 SubCommand: 64</remarks>
        public virtual int SetFrequencyEdgeRampTime(ushort state1Time, ushort state0Time)
        {
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 64;
            Data.WriteUShort(state1Time);
            Data.WriteUShort(state0Time);
            // The third word is always 0 here. SetPowerEdgeRampTime sends its off-state time in
            // that same slot.
            Data.WriteUShort(0);
            return Comm.Execute(Data, true);
        }
        #endregion

        #region Statistics
        /// <remarks>Command Code: 118 SubCommand: 68</remarks>
        public virtual int SetStatisticsTimeWindow(ushort window)
        {
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 68;
            // The statistics window is one ushort with no selector.
            Data.WriteUShort(window);
            return Comm.Execute(Data, true);
        }

        /// <remarks>Command Code: 118 SubCommand: 69</remarks>
        public virtual int SetPulseFrequencyWarningThreshold(ushort threshold)
        {
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 69;
            // Subcommand 69 uses selector 1 for the pulse frequency threshold and 2 for the
            // duty-cycle threshold. The threshold follows the selector.
            Data.WriteUShort(1);
            Data.WriteUShort(threshold);
            return Comm.Execute(Data, true);
        }

        /// <remarks>Command Code: 118 SubCommand: 69</remarks>
        public virtual int SetPulseDutyCycleWarningThreshold(ushort threshold)
        {
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 69;
            Data.WriteUShort(2);
            Data.WriteUShort(threshold);
            return Comm.Execute(Data, true);
        }

        /// <remarks>Command Code: 118 SubCommand: 71</remarks>
        public virtual int SetStatisticsPulseFreqDutySampleCount(ushort count)
        {
            // The sample count is one ushort under subcommand 71, with no selector.
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 71;
            Data.WriteUShort(count);
            return Comm.Execute(Data, true);
        }

        public virtual int SetUserCardLowScale(ushort UserCardLowScale)
        {
            AEBusCmdData Data = new AEBusCmdData(118);
            // The user card low scale goes under subcommand 72, between statistics subcommands 71
            // and 73. Its layout is just the value.
            Data.SubCommand = 72;
            Data.WriteUShort(UserCardLowScale);
            return Comm.Execute(Data, true);
        }

        /// <remarks>Command Code: 118 SubCommand: 73, Mode: 0</remarks>
        public virtual int SetStatisticsPulseMaskMode(ushort mode)
        {
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 73;
            // Selector 0 picks the mask mode. SetStatisticsPulseMaskTime uses selectors 1 and 2 on
            // this same subcommand.
            Data.WriteUShort(0);
            Data.WriteUShort(mode);
            return Comm.Execute(Data, true);
        }

        /// <remarks>Command Code: 118 SubCommand: 73</remarks>
        public virtual int SetStatisticsPulseMaskTime(int state, ushort time)
        {
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 73;
            // State 1 sends selector 1, and every other state, including 0 and any out-of-range
            // value, sends 2. The mask time can never be sent with selector 0, which belongs to
            // the mask mode.
            if (state == 1)
            {
                Data.WriteUShort(1);
            }
            else
            {
                Data.WriteUShort(2);
            }
            Data.WriteUShort(time);
            return Comm.Execute(Data, true);
        }

        /// <remarks>Command Code: 118 SubCommand: 74</remarks>
        public virtual int SetStatisticsSampleRate(ushort rate)
        {
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 74;
            // The constant 1 is the selector word for subcommand 74. The rate follows it.
            Data.WriteUShort(1);
            Data.WriteUShort(rate);
            return Comm.Execute(Data, true);
        }

        /// <remarks>Command Code: 118 SubCommand: 75</remarks>
        public virtual int SetStatisticsSampleCount(ushort count)
        {
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 75;
            // Subcommand 75 uses selector 1 for the plain sample count.
            // SetStatisticsPulsingSampleCount sends 2 on the same subcommand.
            Data.WriteUShort(1);
            Data.WriteUShort(count);
            return Comm.Execute(Data, true);
        }

        /// <remarks>Command Code: 118 SubCommand: 75</remarks>
        public virtual int SetStatisticsPulsingSampleCount(ushort count)
        {
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 75;
            // Selector 2 distinguishes the pulsing count from the plain count, which uses selector
            // 1.
            Data.WriteUShort(2);
            Data.WriteUShort(count);
            return Comm.Execute(Data, true);
        }
        #endregion #Statistics

        #region Fast Ignition

        /// <remarks>Command Code: 118 SubCommand: 76</remarks>
        public virtual int SetFastIgnitionStartDelay(uint delay)
        {
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 76;
            // Subcommand 76 selectors: 1 start delay, 2 maximum tuning count, 3 step time, 4 step
            // minimum, 5 step maximum. Each is followed by a uint.
            Data.WriteUShort(1);
            Data.WriteUInt(delay);
            return Comm.Execute(Data, true);
        }

        // State 0 maps to selector 6 and any other state to 1. State 1 therefore sends exactly
        // what the single-argument overload sends; delay 250 gives 1 then 250 either way.
        public virtual int SetFastIgnitionStartDelay(int state, uint delay)
        {
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 76;

            // Config State must be 0 or 1
            // state 0 = 6 
            // state 1 = 1 
            // state DC = 1 

            if (state == 0)
            {
                Data.WriteUShort(6);
            }
            else
            {
                Data.WriteUShort(1);
            }

            Data.WriteUInt(delay);
            return Comm.Execute(Data, true);
        }

        /// <remarks>Command Code: 118 SubCommand: 76</remarks>
        public virtual int SetFastIgnitionMaxTuningCount(uint count)
        {
            // The count here is a uint, whereas SetMaxTuningCount writes a ushort.
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 76;
            Data.WriteUShort(2);
            Data.WriteUInt(count);
            return Comm.Execute(Data, true);
        }

        /// <remarks>Command Code: 118 SubCommand: 76</remarks>
        public virtual int SetFastIgnitionTuningStepTime(uint time)
        {
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 76;
            Data.WriteUShort(3);
            Data.WriteUInt(time);
            return Comm.Execute(Data, true);
        }

        // State 0 maps to selector 7 and every other state to 3, matching the single-argument
        // overload. Selectors 6 and 7 are reachable only through these state overloads.
        public virtual int SetFastIgnitionTuningStepTime(int state, uint time)
        {
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 76;

            // Config State must be 0 or 1
            // state 0 = 7 
            // state 1 = 3 
            // state DC = 3 

            if (state == 0)
            {
                Data.WriteUShort(7);
            }
            else
            {
                Data.WriteUShort(3);
            }

            Data.WriteUInt(time);
            return Comm.Execute(Data, true);
        }

        /// <remarks>Command Code: 118 SubCommand: 76</remarks>
        public virtual int SetFastIgnitionStepMinimum(uint minimum)
        {
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 76;
            // Selectors 4 and 5 set the step minimum and maximum, each a uint, with no state
            // overload.
            Data.WriteUShort(4);
            Data.WriteUInt(minimum);
            return Comm.Execute(Data, true);
        }

        /// <remarks>Command Code: 118 SubCommand: 76</remarks>
        public virtual int SetFastIgnitionStepMaximum(uint maximum)
        {
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 76;
            Data.WriteUShort(5);
            Data.WriteUInt(maximum);
            return Comm.Execute(Data, true);
        }
        #endregion

        #region DualPulsing

        /// <remarks>Command Code: 118 SubCommand: 77</remarks>
        public virtual int SetPulsingMeasurementDelays(ushort minimum, ushort maximum, ushort inflection)
        {
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 77;
            // The three delays are written in parameter order, giving a three-word payload.
            Data.WriteUShort(minimum);
            Data.WriteUShort(maximum);
            Data.WriteUShort(inflection);
            return Comm.Execute(Data, true);
        }

        /// <remarks>Command Code: 118 SubCommand: 77</remarks>
        public virtual int SetPulsingMeasurementDelays(ushort mode, ushort minimum, ushort maximum, ushort inflection)
        {
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 77;
            Data.WriteUShort(minimum);
            Data.WriteUShort(maximum);
            Data.WriteUShort(inflection);
            // The mode goes after the three delays even though it is the first parameter. Mode 2
            // with 10, 50 and 30 sends 10, 50, 30, 2. The fourth word is what separates this
            // payload from the three-argument overload.
            Data.WriteUShort(mode);
            return Comm.Execute(Data, true);
        }

        /// <remarks>Command Code: 118 SubCommand: 81</remarks>
        public virtual int SetGammaAverageMaskMode(ushort mode)
        {
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 81;
            // The gamma average mask mode is a single ushort under subcommand 81.
            Data.WriteUShort(mode);
            return Comm.Execute(Data, true);
        }
        #endregion

        /// <remarks>Command Code: 118 SubCommand: 86</remarks>
        public virtual int SetStatisticsAcquisitionMode(ushort mode)
        {
            AEBusCmdData Data = new AEBusCmdData(118);
            Data.SubCommand = 86;
            // The acquisition mode is a single ushort under subcommand 86, with no selector word.
            Data.WriteUShort(mode);
            return Comm.Execute(Data, true);
        }
        #endregion
    }
    #endregion
}
