/*
 * Configuration commands for one generator model, sent over a command bus. Apart from Unlock, each
 * method builds an AEBusCmdData frame for a fixed command number and writes its fields in a fixed
 * order: often a selector value first, then the parameters, sometimes padded with zeros. It then
 * passes the frame to Comm.Execute and returns that integer status, where zero is treated as
 * success. Three methods act on that status: the pulse arc mode setter updates PulseArcMode, Reset
 * raises OnResetting, and Unlock raises OnUnlocked. Overloads that take a state argument turn the
 * state into a selector before the value.
 */
using AECommLibrary;
using System;
using VFP;
using System.Windows.Forms;

using VFP.Forms;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Match;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.SmithChart;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCFaultLog;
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
using System.Numerics;
using VFP.Forms.DataLogging;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical;
using VFP.Forms.Statistics;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.ConfigFileEditor;

namespace VFP.Devices
{
    //7434744-A00 Device
    partial class Device_7434744_A00 : AEDevice, Forms.Main.Input.IPowerOnOff, Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        Forms.Main.Readout.IPowerReadoutSingleDualPulsing, Forms.Main.Input.IRegulationModeMultiLevelPulsing, Forms.Main.Input.IRegulationMode,
        Forms.Main.Input.IControlMode, Forms.Main.Input.ISetpoint, Forms.Main.Input.ISetpointDualLevelPulsing, Forms.Main.Readout.IExternalReadbackBias,
        Forms.Main.Info.IUnitInfo, Forms.Main.Info.IGeneratorReadings, Forms.Main.Info.IFenneRo, Forms.Main.Info.IProcessStatus,
        Forms.Main.Info.IFaultsWarnings, Forms.Main.Readout.IOutputVoltageCurrentDualPulsingControl, Forms.Main.Readout.IPhaseReadoutSingleDualPulsing,
        Forms.Main.Readout.IPowerReadoutDev2, Forms.Main.Readout.IFrequencyReadoutDev2, Forms.Main.Readout.IOutputVoltageCurrentDev2, Forms.Main.Readout.IPhaseReadoutSingleDev2,
        Forms.Main.Input.IMediumFrequencyInput,
        Forms.Configuration.SerialPort.ISerialPort, Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, Forms.Configuration.Limits.IPowerLimits, 
        Forms.Configuration.Network.INetwork, Forms.Configuration.Watchdog.IWatchdog, Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode, 
        Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode, 
        Forms.Configuration.SetpointRamping.IRampingMemoryMode, Forms.Configuration.RTC.IRealTimeClock, 
        Forms.Configuration.Recipe.IRecipe, Forms.Configuration.IEditRecipeDualPulsing, Forms.Configuration.IEditRecipe,
        Forms.Configuration.PIN.IPINReadOnly, Forms.Configuration.PIN.IExtendedPINReadOnly, Forms.Configuration.ArcManagement.IArcConfiguration, Forms.Configuration.ArcManagement.IArcStatus, Forms.Configuration.CEX.ICexControl,
        Forms.Configuration.IMD.IIMDControl,
        Forms.Configuration.Pulsing.IPulsingMode, Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend, Forms.Configuration.Pulsing.IPulsingParameters, 
        Forms.Configuration.Pulsing.ISyncDelayDualPulsing, Forms.Configuration.Pulsing.ISlaveDualPulsing, Forms.Configuration.Pulsing.IPulsingOutput, Forms.Configuration.Pulsing.IPulsingRamp, 
        Forms.Configuration.Pulsing.IPulseMeasurementDelays, Forms.Configuration.Pulsing.IPulsingCapabilities,
        Forms.Configuration.Pulsing.IMeasuredPulsingParameters, Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, Forms.Configuration.Pulsing.IPulseWarningFaultStatus, 
        Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing, Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds, Forms.Configuration.Frequency.IFastIgnitionTuning, Forms.Configuration.Frequency.IFastIgnition,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing, Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencyBasic, Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, Forms.Configuration.Frequency.IIgnitionMode, Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyStep, Forms.Configuration.Frequency.IFrequencyStepGain, Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
        Forms.Configuration.Frequency.IFrequencyTuningMode, Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing, Forms.Configuration.Frequency.ISweepParametersFreqStepDirectionMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencySkip, Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        Forms.Configuration.UserCard.IUserReadbackFilterConfig, Forms.Configuration.UserCard.IUserCardLowScale, Forms.Configuration.UserCard.IUserCardConfiguration,
        Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
        Forms.Configuration.General.ISetpointChangeMaskTime, Forms.Configuration.General.IUnlockedFaultLatchState,
        Forms.Configuration.Match.IMatchControlMode, Forms.Configuration.Match.IMatchFactoryRestoreControl, Forms.Configuration.Match.IMatchPinDiode, Forms.Configuration.Match.IMatchProcessStatus,
        Forms.Configuration.Match.IMatchTuningParameters, Forms.Configuration.Match.IIgnitionPresetPinDiode,
        Forms.Configuration.ConfigFile.IDeviceConfig, Forms.Configuration.SyncTech.ISyncTech, 
        Forms.SmithChart.ISmithChart, Forms.Logging.ILogging, Forms.Monitor.IMonitor,
        Forms.Statistics.IStatisticsDisplay, Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
        Forms.FastDAQ.IFastDAQDebug, Forms.FastDAQ.IFastDAQ,
        Forms.Technical.PIN.IPINEdit, Forms.Technical.PIN.IExtendedPINEdit, Forms.Technical.PIN.ITemporaryPINEdit, Forms.Technical.PIN.IExtendedTemporaryPINEdit,
        Forms.Technical.ControlLoop.ILoopOperation, Forms.Technical.ControlLoop.IDACSlider,
        Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, Forms.Technical.SPIBusADCData.IMainBoostADC, Forms.Technical.SPIBusADCData.IBuckADC, Forms.Technical.SPIBusADCData.IRFControlADC,
        Forms.Technical.Measurement.IMeasurementDataADC, Forms.Technical.Measurement.IMeasurementCorrectionFactorsDynamicPIN, Forms.Technical.Measurement.IInstantaneousCoefficients,
        Forms.Technical.UserCard.IUserCardBase, Forms.Technical.UserCard.IInputLatchData, Forms.Technical.UserCard.IOutputLatchData, Forms.Technical.UserCard.IUserCardSetpointInput, 
        Forms.Technical.UserCard.IUserCardDCBiasInput, Forms.Technical.UserCard.IForwardPowerDAC, Forms.Technical.UserCard.IReflectedPowerDAC, Forms.Technical.UserCard.IDeliveredPowerDAC,
        Forms.Technical.Thermistor.IColdplateWaterThermistor, Forms.Technical.DMA.IRegisterEditorDualPulsing, Forms.Technical.DMA.IDCSectionFPGA, Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, 
        Forms.Technical.MaskedFaults.IMaskedFaultsNV, Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        Forms.Technical.Fan.IFanOperation4, Forms.Technical.Fan.IFanSpeed4SingleCommand, Forms.Technical.Fan.IFanAirFlow, Forms.Technical.LEDPanel.ILEDPanel,
        Forms.Technical.DCSection.IACLine3Phase, Forms.Technical.DCSection.IDCVoltageCurrent,
        Forms.Technical.CEX.IPhaseOffsetCalibration, Forms.Technical.CEX.IOutputAmplitudeScaleFactor, Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        Forms.Technical.DCFaultLog.IDCFaultLog, 
        Forms.EEPROM.IEEPROMDigitalSignature, Forms.EEPROM.IEEPROM,
        Forms.SweepLog.ISweepLog,
        Forms.ResetStatistics.IResetStatistics,
        Forms.DataLogging.IDataLogging, Forms.DataLogging.IInternalLogging, Forms.DataLogging.ILoggingEvent, Forms.DataLogging.ICommunicationLogging,
        Forms.ConfigFileEditor.IConfigFile, Forms.EasyButton.IEasyButtonConfigFile, Forms.EasyButton.IEasyButton,
        Forms.AutoRun.IAutoRunDualPulsing, Forms.AutoRun.IAutoRun
    {
        // Sends pulsing command 26 with selector 8, the mode, and a zero word as padding. The mode
        // goes into PulseArcMode only when Comm.Execute returns 0, so after a failed send the
        // cached value still holds the last mode the device accepted.
        public virtual int SetPulseArcManagementMode(UInt16 mode)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)26);

            dataToSend.WriteShort(8); //08 - arc management mode
            dataToSend.WriteUShort(mode);
            dataToSend.WriteShort(0);

            // The status is kept in a variable because it is needed twice: once to decide whether
            // to update the cache and once to return it to the caller.
            int err = Comm.Execute(dataToSend, true);
            if (err == 0)
            {
                PulseArcMode = mode;
            }
            return err;
        }


        // Single-argument form of the slave maximum on-time setter. It always uses selector 9, so
        // it writes the same frame as the two-argument overload with a non-zero state.
        public virtual int SetSlaveMaxOnTime(UInt32 time)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)26);
            dataToSend.WriteShort(9); //09
            dataToSend.WriteUInt(time);  // 09 -UINT, msecs (MAX_ON_TIME_A_LIMIT_SLAVE - 99,000,000)
            return (Comm.Execute(dataToSend, true));
        }

        // State selects the selector word: 0 gives 19, and any other value gives 9. For example,
        // state 1 or state 5 both produce the same frame as SetSlaveMaxOnTime(time).
        public virtual int SetSlaveMaxOnTime(Int32 state, UInt32 time)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)26);
            if (state == 0)
            {
                dataToSend.WriteShort(19);
            }
            else
            {
                dataToSend.WriteShort(9);
            }
            dataToSend.WriteUInt(time); // 09 -UINT, msecs (MAX_ON_TIME_A_LIMIT_SLAVE - 99,000,000)  
            return (Comm.Execute(dataToSend, true));
        }

        // Sends selector 10, the mode, and a trailing zero word. Each field is an unsigned short,
        // so the frame has three words after the command number.
        public virtual int SetPulseSyncOutputMode(UInt16 mode)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)26);

            dataToSend.WriteUShort(10); //10

            dataToSend.WriteUShort(mode);
            dataToSend.WriteUShort(0);
            return Comm.Execute(dataToSend, true);
        }

        // Selector 11 is followed directly by a 32-bit duty cycle value. No zero padding is
        // written because the uint already fills the value slot.
        public virtual int SetPulseSlaveDutyCycle(UInt32 cycle)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)26);
            dataToSend.WriteUShort(11);  //11
            dataToSend.WriteUInt(cycle);
            return Comm.Execute(dataToSend, true);
        }
        // The mapping is reversed from what the numbers suggest: state 0 writes selector 13 and
        // any other state writes selector 12, followed by the 32-bit delay. For example,
        // SetPulseSyncDelay(1, d) sends 12 then d.
        public virtual int SetPulseSyncDelay(int state, UInt32 delay)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)26);
            if (state == 0)
            {
                dataToSend.WriteUShort(13); //13
            }
            else
            {
                dataToSend.WriteUShort(12); //12
            }
            dataToSend.WriteUInt(delay);
            return Comm.Execute(dataToSend, true);
        }

        // Selector 18, then the timeout word, then a zero word, matching the three-word layout of
        // the other mode setters in command 26.
        public virtual int SetPulseSyncInputFaultTimeout(UInt16 timeout)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)26);
            dataToSend.WriteUShort(18); //18
            dataToSend.WriteUShort(timeout);
            dataToSend.WriteUShort(0);
            return Comm.Execute(dataToSend, true);
        }


        // Command 28 carries only the recipe number and no selector.
        public virtual int SetActiveRecipe(UInt16 ActiveRecipe)  //CONFIG_ACTIVE_RECIPE (byte)28
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)28);
            dataToSend.WriteUShort(ActiveRecipe);
            return Comm.Execute(dataToSend, true);
        }

        // Command 31 with three words in this order: mode, up time, down time. The state overload
        // puts a selector word in front of these.
        public virtual int SetRampParameters(UInt16 mode, UInt16 up, UInt16 down)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)31);
            dataToSend.WriteUShort(mode);
            dataToSend.WriteUShort(up);
            dataToSend.WriteUShort(down);
            return Comm.Execute(dataToSend, true);
        }

        /// <summary>
        /// The VFP600 supports dual level power pulsing. The integer "state" must be 0 (for State 0) or 1 (for 
        /// State 1, default) to select which of these levels is affected by the configuration command. 
        /// </summary>
        /// <param name="state">0, 1</param>
        /// <param name="mode">Ramp Mode</param>
        /// <param name="up">Ramp up time in mseconds</param>
        /// <param name="down">Ramp down time in mseconds</param>
        public virtual int SetRampParameters(Int32 state, UInt16 mode, UInt16 up, UInt16 down)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)31);
            if (state == 1)
            {
                dataToSend.WriteUShort(1); //01
            }
            else if (state == 0)
            {
                dataToSend.WriteUShort(4); //04
            }
            dataToSend.WriteUShort(mode);
            dataToSend.WriteUShort(up);
            dataToSend.WriteUShort(down);
            return Comm.Execute(dataToSend, true);
        }

        // Selector 2 on command 31, then the mode, then two zero words. The zeros fill the up and
        // down slots, so the frame keeps the four-word length of the ramp parameter frame.
        public virtual int SetRampMemoryMode(UInt16 mode)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)31);
            dataToSend.WriteUShort(2); //02
            dataToSend.WriteUShort(mode);
            dataToSend.WriteUShort(0);
            dataToSend.WriteUShort(0);
            return Comm.Execute(dataToSend, true);
        }

        // Same padding scheme as SetRampMemoryMode, but with selector 5: the mode is followed by
        // two zero words.
        public virtual int SetRampingConfigurationMode(UInt16 mode)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)31);
            dataToSend.WriteUShort(5); //05
            dataToSend.WriteUShort(mode);
            dataToSend.WriteUShort(0);
            dataToSend.WriteUShort(0);
            return Comm.Execute(dataToSend, true);
        }

        // Command 0x20 starts with a zero byte, then the 16-bit phase offset. The leading byte is
        // a byte selector, not the word selector used by commands 26 and 31.
        public virtual int SetCexPhaseOffset(UInt16 PhaseOffset)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)0x20);  //0x20
            dataToSend.WriteByte(0);
            dataToSend.WriteUShort(PhaseOffset);
            return Comm.Execute(dataToSend, true);
        }

        // Command 0x24 methods share one layout: a one-byte selector from 0 to 10, then a 16-bit
        // value. Only the selector changes between the arc setters below.
        public virtual int SetArcSuppressionTime(UInt16 time)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)0x24); //0x24 - arc configuration
            dataToSend.WriteByte(0); //00 - arc suppression time
            dataToSend.WriteUShort(time);

            return Comm.Execute(dataToSend, true);
        }

        // Selector 1 of the arc configuration command, then the 16-bit initial delay time.
        public virtual int SetArcInitialDelayTime(UInt16 time)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)0x24); //0x24 - arc configuration
            dataToSend.WriteByte(1); //01 - arc initial time
            dataToSend.WriteUShort(time);

            return Comm.Execute(dataToSend, true);
        }

        // Selector 2, then the 16-bit setpoint delay time.
        public virtual int SetArcSetpointDelayTime(UInt16 time)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)0x24); //0x24 - arc configuration
            dataToSend.WriteByte(2); //02 - arc setpoint time
            dataToSend.WriteUShort(time);
            return Comm.Execute(dataToSend, true);
        }

        // Selector 3, then the attempt count as an unsigned 16-bit value, so counts from 0 to
        // 65535 can be encoded.
        public virtual int SetArcNumberOfAttempts(UInt16 attempts)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)0x24); //0x24 - arc configuration
            dataToSend.WriteByte(3); //03 - arc retry attempts
            dataToSend.WriteUShort(attempts);
            return Comm.Execute(dataToSend, true);
        }

        // Selector 4, then the mode word for reflected power detection.
        public virtual int SetArcReflectedPowerDetectionMode(UInt16 mode)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)0x24); //0x24 - arc configuration
            dataToSend.WriteByte(4); //04 - arc reflected power mode
            dataToSend.WriteUShort(mode);
            return Comm.Execute(dataToSend, true);
        }

        // Selector 5, then the mode word for the external input.
        public virtual int SetArcExternalInputMode(UInt16 mode)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)0x24); //0x24 - arc configuration
            dataToSend.WriteByte(5); //05 - arc ext. input mode
            dataToSend.WriteUShort(mode);

            return Comm.Execute(dataToSend, true);
        }

        // Selector 6, then the latch state word.
        public virtual int SetArcRFPowerLatchState(UInt16 state)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)0x24); //0x24 - arc configuration
            dataToSend.WriteByte(6); //06 - arc rf power latch state
            dataToSend.WriteUShort(state);

            return Comm.Execute(dataToSend, true);
        }

        // Selector 7, then the mode word for the output signal.
        public virtual int SetArcOutputSignalControl(UInt16 mode)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)0x24); //0x24 - arc configuration
            dataToSend.WriteByte(7); //07 - arc output signal control
            dataToSend.WriteUShort(mode);

            return Comm.Execute(dataToSend, true);
        }

        // Selector 8, then the window width as a 16-bit value.
        public virtual int SetArcReflectionCoefficientWindow(UInt16 window)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)0x24); //0x24 - arc configuration
            dataToSend.WriteByte(8); //08 - arc reflection coefficient window
            dataToSend.WriteUShort(window);
            return Comm.Execute(dataToSend, true);
        }

        // Selector 9 has nothing to pass, but a zero word is still written so the frame keeps the
        // selector-plus-word layout of the other arc commands.
        public virtual int ResetCumulativeArcEvents()
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)0x24); //0x24 - arc configuration
            dataToSend.WriteByte(9); //09 - arc reset cumulative events
            dataToSend.WriteUShort(0);

            return Comm.Execute(dataToSend, true);
        }
        // Selector 10, the last one used in this group, then the mode word for gamma detection.
        public virtual int SetArcGammaDetectionMode(UInt16 mode)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)0x24);                //0x24 - arc configuration
            dataToSend.WriteByte(10);  //10 - arc gamma detect mode
            dataToSend.WriteUShort(mode);

            return Comm.Execute(dataToSend, true);
        }

        // Command 38 writes a 32-bit time, then three words: mode, the state 1 gamma, then the
        // state 0 gamma. State 1 comes before state 0 on the wire, unlike the parameter order a
        // reader might expect, so callers must not swap these two arguments.
        public virtual int SetTuningTimeoutValues(uint time, UInt16 mode, UInt16 state1Gamma, UInt16 state0Gamma)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)38);
            dataToSend.WriteUInt(time);
            dataToSend.WriteUShort(mode);
            dataToSend.WriteUShort(state1Gamma);
            dataToSend.WriteUShort(state0Gamma);
            return Comm.Execute(dataToSend, true);
        }

        // Watchdog command 0x27 with byte selector 0, then the 16-bit timer value.
        public virtual int SetWatchdogTimer(UInt16 timer)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)0x27); //0x27 - watchdog configuration
            dataToSend.WriteByte((byte)0x00);
            dataToSend.WriteUShort(timer);
            return Comm.Execute(dataToSend, true);
        }

        // Command 40 carries one 16-bit timeout word and no selector.
        public virtual int SetAEBusTimeOut(UInt16 time)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)40); //40
            dataToSend.WriteUShort(time);
            return Comm.Execute(dataToSend, true);
        }

        // Commands 44 and 45 each take one 32-bit frequency with no selector; the minimum goes to
        // 44.
        public virtual int SetMinimumTuningFrequency(UInt32 freq)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)44);
            dataToSend.WriteUInt(freq);
            return Comm.Execute(dataToSend, true);
        }

        // Same layout as the minimum setter, sent on command 45.
        public virtual int SetMaximumTuningFrequency(UInt32 freq)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)45);
            dataToSend.WriteUInt(freq);
            return Comm.Execute(dataToSend, true);
        }

        // Frame with no selector: command 46 followed only by the 32-bit frequency. The state
        // overload puts a selector byte in front of it.
        public virtual int SetTuningStartFrequency(UInt32 frequency)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)46);
            dataToSend.WriteUInt(frequency);
            return Comm.Execute(dataToSend, true);
        }

        // State is mapped to a byte in front of the frequency: 0 becomes 2, 1 becomes 1, and
        // anything else becomes 0. For example, state 0 with 13560000 sends 2 then 13560000.
        public virtual int SetTuningStartFrequency(Int32 state, UInt32 freq) //46
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)46);
            if (state == 0)
            {
                dataToSend.WriteByte(2);
            }
            else if (state == 1)
            {
                dataToSend.WriteByte(1);
            }
            else
            {
                dataToSend.WriteByte(0);
            }
            dataToSend.WriteUInt(freq);
            return Comm.Execute(dataToSend, true);
        }

        // Command 48 with only the mode byte.
        public virtual int SetFrequencyMode(byte mode)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)48);
            dataToSend.WriteByte((byte)mode);
            return Comm.Execute(dataToSend, true);
        }

        // State 0 writes 2 and state 1 writes 1 before the mode byte. Any other state writes
        // nothing extra, so the frame matches the single-argument overload.
        public virtual int SetFrequencyMode(Int32 state, byte mode) //48
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)48);
            if (state == 0)
            {
                dataToSend.WriteByte(2);
            }
            else if (state == 1)
            {
                dataToSend.WriteByte(1);
            }
            dataToSend.WriteByte((byte)mode);
            return Comm.Execute(dataToSend, true);
        }

        // Command 58 with only the 32-bit threshold.
        public virtual int SetRetuningThreshold(UInt32 threshold)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)58);
            dataToSend.WriteUInt(threshold);
            return Comm.Execute(dataToSend, true);
        }

        // Mapping is 0 to 2, 1 to 1, and every other state to 3. This differs from SetTuneDelay
        // and SetTuningStartFrequency, where the fallback is 0.
        public virtual int SetRetuningThreshold(Int32 state, UInt32 threshold)  //58
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)58);
            if (state == 0)
            {
                dataToSend.WriteByte(2);
            }
            else if (state == 1)
            {
                dataToSend.WriteByte(1);
            }
            else
            {
                dataToSend.WriteByte(3);
            }
            dataToSend.WriteUInt(threshold);
            return Comm.Execute(dataToSend, true);
        }

        // Command 60 with only the 32-bit time.
        public virtual int SetTuneDelay(UInt32 time)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)60);
            dataToSend.WriteUInt(time);
            return Comm.Execute(dataToSend, true);
        }

        // Mapping is 0 to 2, 1 to 1, and any other state to 0, followed by the 32-bit delay.
        public virtual int SetTuneDelay(Int32 state, UInt32 delay) //60
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)60);
            if (state == 0)
            {
                dataToSend.WriteByte(2);
            }
            else if (state == 1)
            {
                dataToSend.WriteByte(1);
            }
            else
            {
                dataToSend.WriteByte(0);
            }
            dataToSend.WriteUInt(delay);
            return Comm.Execute(dataToSend, true);
        }

        // Command 61 with only the 32-bit frequency.
        public virtual int SetFixedFrequency(UInt32 frequency)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)61);
            dataToSend.WriteUInt(frequency);
            return Comm.Execute(dataToSend, true);
        }

        // State 0 writes 2 and state 1 writes 1. Other states add no byte, giving the same frame
        // as the single-argument overload.
        public virtual int SetFixedFrequency(Int32 state, UInt32 frequency) //61
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)61);
            if (state == 0)
            {
                dataToSend.WriteByte(2);
            }
            else if (state == 1)
            {
                dataToSend.WriteByte(1);
            }
            dataToSend.WriteUInt(frequency);
            return Comm.Execute(dataToSend, true);
        }

        // Asks for confirmation first. Any answer other than Yes returns 0 without sending
        // anything, so a caller sees the same result for a declined reset as for a successful one.
        public virtual int Reset()
        {
            if (AEMessageBox.Show("Reset Microprocesser?", MessageButtons.YesNo, MessageBoxIcon.None) != DialogResult.Yes)
            {
                return 0;
            }
            AEBusCmdData dataToSend = new AEBusCmdData((byte)66); //66 reset
            // Command 66 carries this single fixed byte and takes no caller data.
            dataToSend.WriteByte((byte)0xAA);

            int err = Comm.Execute(dataToSend, true);
            if (err == 0)
            {
                // OnResetting is raised only after the device accepts the command, so listeners
                // are not told about a reset that failed to send.
                OnResetting();
            }
            return err;
        }


        // Delegates to UnlockAdvanced and raises OnUnlocked only on a zero status. Any non-zero
        // error is returned unchanged.
        public override int Unlock()
        {
            //4 because in case of unlock user did not want to reset faults/warnings
            int err = UnlockAdvanced(4);
            if (err == (int)0)
            {
                OnUnlocked();
            }
            return err;
        }

        // Command 69 writes a fixed first byte and then three caller bytes in order: address,
        // rate, serial interface. The device reads these fields by position, so the order must not
        // change.
        public virtual int SetSerialPortParameters(byte serialPort, byte address, byte rate, byte serialInterface)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)69); //69
            dataToSend.WriteByte((byte)1); //1-AB8000/AB8001, 2-AEBUS
            dataToSend.WriteByte((byte)address);
            dataToSend.WriteByte((byte)rate);
            dataToSend.WriteByte((byte)serialInterface);
            return Comm.Execute(dataToSend, true);
        }

        // Command 70 writes seven bytes from the least significant field to the most: seconds,
        // minutes, hours, day of week, day, month, year. Each RTC field is written as a single
        // byte.
        public virtual int SetTime(VFP.Forms.Configuration.RTC.RTC Time)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)70); //70
            dataToSend.WriteByte(Time.Seconds);
            dataToSend.WriteByte(Time.Minutes);
            dataToSend.WriteByte(Time.Hours);
            dataToSend.WriteByte(Time.DayOfWeek);
            dataToSend.WriteByte(Time.Day);
            dataToSend.WriteByte(Time.Month);
            dataToSend.WriteByte(Time.Year);
            return Comm.Execute(dataToSend, true); 
        }

        // Network command 0x47 sets a different item for each leading selector byte; 0x00 is
        // followed by the raw address bytes.
        public virtual int SetIPAddress(byte[] address)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)0x47); //0x47
            dataToSend.WriteByte((byte)0x00);
            dataToSend.WriteByteArray(address);
            return Comm.Execute(dataToSend, true);
        }

        // Selector 0x01, then the gateway bytes, in the same form as the IP address setter.
        public virtual int SetDefaultGateway(byte[] address)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)0x47); //0x47
            dataToSend.WriteByte((byte)0x01);
            dataToSend.WriteByteArray(address);
            return Comm.Execute(dataToSend, true);
        }

        // Selector 0x02, then the mask bytes.
        public virtual int SetSubnetMask(byte[] address)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)0x47); //0x47
            dataToSend.WriteByte((byte)0x02);
            dataToSend.WriteByteArray(address);
            return Comm.Execute(dataToSend, true);
        }

        // Selector 0x05 is followed by the flag written with WriteBool instead of a byte array.
        public virtual int SetDHCPEnable(Boolean enabled)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)0x47); //0x47
            dataToSend.WriteByte((byte)0x05);
            dataToSend.WriteBool(enabled);
            return Comm.Execute(dataToSend, true);
        }

        // Takes no arguments and always sends the same four bytes under command 0x47.
        public virtual int SetConfigMode()
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)0x47); //0x47
            dataToSend.WriteByte((byte)0x38);  // enables/disables ability to configure parameters from computer
            dataToSend.WriteByte((byte)0x05);
            dataToSend.WriteByte((byte)0x01);
            dataToSend.WriteByte((byte)0x00);
            return Comm.Execute(dataToSend, true);
        }

        // Selector 0xC8 is followed by the name as written by WriteString, which sets the text
        // encoding and any length or terminator.
        public virtual int SetDomainName(string name)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)0x47); //0x47
            dataToSend.WriteByte((byte)0xC8);
            dataToSend.WriteString(name);
            return Comm.Execute(dataToSend, true);
        }
        // Selector 0xCA, then the DNS server address bytes.
        public virtual int SetDNSIPAddress(byte[] address)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)0x47); //0x47
            dataToSend.WriteByte((byte)0xCA);
            dataToSend.WriteByteArray(address);
            return Comm.Execute(dataToSend, true);
        }
        // Selector 0xCB carries a 16-bit configuration word, unlike the byte-array selectors
        // around it.
        public virtual int SetDNSConfiguration(UInt16 config)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)0x47); //0x47
            dataToSend.WriteByte((byte)0xCB);
            dataToSend.WriteUShort(config);
            return Comm.Execute(dataToSend, true);
        }

        // Command 0x50 writes device byte, channel byte, then the 16-bit DAC value, in that order.
        public virtual int SetDACState(byte device, byte channel, UInt16 value)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)0x50); //0x50 - DAC state
            dataToSend.WriteByte((byte)device);
            dataToSend.WriteByte((byte)channel);
            dataToSend.WriteUShort(value);
            return Comm.Execute(dataToSend, true);
        }

        // The mask flag goes on the wire before the fault code, the reverse of the parameter
        // order. Keep this when changing the signature.
        public virtual int SetFaultMasked(UInt16 code, Boolean masked)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)0x52); //0x52 - set mask state
            dataToSend.WriteBool(masked);
            dataToSend.WriteUShort(code);
            return Comm.Execute(dataToSend, true);
        }

        // Command 0x53 starts with a latch selector byte (0 here, 1 in the LED panel setter)
        // followed by the latch data byte.
        public virtual int SetUserCardOutputLatchData(byte data) //83
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)0x53); //0x53
            dataToSend.WriteByte((byte)0x00);   //0-User latch, 1-Panel latch
            dataToSend.WriteByte((byte)data);
            return Comm.Execute(dataToSend, true);
        }

        // Same command as the user card latch setter, with selector 1.
        public virtual int SetLEDPanelOutputLatchState(byte data)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)0x53); //0x53
            dataToSend.WriteByte((byte)0x01);
            dataToSend.WriteByte((byte)data);
            return Comm.Execute(dataToSend, true);
        }


        // Command 87 methods put their sub-function in SubCommand instead of writing it into the
        // data. Sub 1 sends a single zero word.
        public virtual int ResetPerformanceMonitorStatistics()
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)87);
            dataToSend.SubCommand = 1;
            dataToSend.WriteUShort(0);
            return Comm.Execute(dataToSend, true);
        }

        // Sub 2 with the state field set to 0: a zero word, a zero uint, the address, the offset,
        // a zero word, then the value widened to 32 bits.
        public virtual int SetMemoryAddressValue(UInt32 address, UInt16 offset, UInt16 value)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)87);
            dataToSend.SubCommand = 2;
            dataToSend.WriteUShort((UInt16)0);
            dataToSend.WriteUInt((UInt32)0);
            dataToSend.WriteUInt((UInt32)address);
            dataToSend.WriteUShort((UInt16)offset);
            dataToSend.WriteUShort((UInt16)0);
            dataToSend.WriteUInt((UInt32)value);

            return Comm.Execute(dataToSend, true);
        }

        // Same layout as the three-argument overload except that the caller's state fills the
        // first word, and the value is written as a 16-bit word followed by a zero word. With
        // two-byte shorts and four-byte uints both frames come to 18 bytes.
        public virtual int SetMemoryAddressValue(UInt16 state, UInt32 address, UInt16 offset, UInt16 value)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)87);
            dataToSend.SubCommand = 2;
            dataToSend.WriteUShort((UInt16)state);
            dataToSend.WriteUInt((UInt32)0);
            dataToSend.WriteUInt((UInt32)address);
            dataToSend.WriteUShort((UInt16)offset);
            dataToSend.WriteUShort((UInt16)0);
            dataToSend.WriteUShort((UInt16)value);
            dataToSend.WriteUShort((UInt16)0);
            return Comm.Execute(dataToSend, true);
        }

        // For user card setpoint input Gain/offset
        public virtual int SetUserCardSetpointInputGainOffset(UInt16 destination, Int16 gain, Int16 offset)
        {
               
            // Subs 5, 6, 7, 8 and 10 share one layout: destination word, then signed gain and
            // signed offset. The signed types let negative corrections be encoded.
            AEBusCmdData dataToSend = new AEBusCmdData((byte)87);
            dataToSend.SubCommand = 5;
            dataToSend.WriteUShort((UInt16)destination);
            dataToSend.WriteShort((Int16)gain);
            dataToSend.WriteShort((Int16)offset);
            return Comm.Execute(dataToSend, true);
        }

        // For user card forward power Gain/offset
        public virtual int SetUserCardForwardPowerGainOffset(UInt16 destination, Int16 gain, Int16 offset)
        {
            // Sub 6 with the shared destination, gain, offset layout.
            AEBusCmdData dataToSend = new AEBusCmdData((byte)87);
            dataToSend.SubCommand = 6;
            dataToSend.WriteUShort((UInt16)destination);
            dataToSend.WriteShort((Int16)gain);
            dataToSend.WriteShort((Int16)offset);
            return Comm.Execute(dataToSend, true);
        }

        // For user card reflected power Gain/offset
        public virtual int SetUserCardReflectedPowerGainOffset(UInt16 destination, Int16 gain, Int16 offset)
        {
            // Sub 7 with the shared destination, gain, offset layout.
            AEBusCmdData dataToSend = new AEBusCmdData((byte)87);
            dataToSend.SubCommand = 7;
            dataToSend.WriteUShort((UInt16)destination);
            dataToSend.WriteShort((Int16)gain);
            dataToSend.WriteShort((Int16)offset);
            return Comm.Execute(dataToSend, true);
        }

        // For user card delivered power Gain/offset
        public virtual int SetUserCardDeliveredPowerGainOffset(UInt16 destination, Int16 gain, Int16 offset)
        {
            // Sub 8 with the shared destination, gain, offset layout.
            AEBusCmdData dataToSend = new AEBusCmdData((byte)87);
            dataToSend.SubCommand = 8;
            dataToSend.WriteUShort((UInt16)destination);
            dataToSend.WriteShort((Int16)gain);
            dataToSend.WriteShort((Int16)offset);
            return Comm.Execute(dataToSend, true);
        }

        // For user card Dcbias input Gain/offset
        public virtual int SetUserCardDCBiasInputGainOffset(UInt16 destination, Int16 gain, Int16 offset)
        {
            // Sub 10; sub 9 is skipped in this group.
            AEBusCmdData dataToSend = new AEBusCmdData((byte)87);
            dataToSend.SubCommand = 10;
            dataToSend.WriteUShort((UInt16)destination);
            dataToSend.WriteShort((Int16)gain);
            dataToSend.WriteShort((Int16)offset);            
            return Comm.Execute(dataToSend, true);
        }

        public virtual int StartTuneLogging(UInt16 mode)
        {
            // Sub 11 with first word 2 starts logging, followed by the mode and a zero word.
            // StopTuneLogging uses the same sub with first word 3.
            AEBusCmdData dataToSend = new AEBusCmdData((byte)87);
            dataToSend.SubCommand = 11;
            dataToSend.WriteUShort((UInt16)2);
            dataToSend.WriteUShort((UInt16)mode);
            dataToSend.WriteUShort((UInt16)0);
            return Comm.Execute(dataToSend, true);
        }

        public virtual int StopTuneLogging()
        {
            // First word 3 is followed by a zero uint, which keeps the same payload length as the
            // start frame (2+2+2 and 2+4 bytes).
            AEBusCmdData dataToSend = new AEBusCmdData((byte)87);
            dataToSend.SubCommand = 11;
            dataToSend.WriteUShort((UInt16)3);
            dataToSend.WriteUInt((UInt32)0);
            return Comm.Execute(dataToSend, true);
        }

        // Sub 14 writes the fan selection and then an inverted flag: enabled sends 0 and disabled
        // sends 1. For example, SetFansEnabled(3, true) sends 3 then 0.
        public virtual int SetFansEnabled(UInt16 fanSelection, Boolean enabled)
        {
            AEBusCmdData dataToSend = new AEBusCmdData((byte)87);
            dataToSend.SubCommand = 14;
            dataToSend.WriteUShort((UInt16)fanSelection);
            if (enabled) { dataToSend.WriteUShort((UInt16)0); } else { dataToSend.WriteUShort((UInt16)1); }
            return Comm.Execute(dataToSend, true);
        }

        public virtual int SetInternalLoggingEnabled(Boolean enabled)
        {
            // Sub 21 writes two zero bytes, then the flag as a 32-bit value, 1 for enabled and 0
            // for disabled, which is the opposite sense to the fan flag.
            AEBusCmdData dataToSend = new AEBusCmdData((byte)87);
            dataToSend.SubCommand = 21;
            dataToSend.WriteByte((byte)0x00);
            dataToSend.WriteByte((byte)0x00);
            if (enabled) { dataToSend.WriteUInt((UInt32)1); } else { dataToSend.WriteUInt((UInt32)0); }
            return Comm.Execute(dataToSend, true);
        }

    }
}
