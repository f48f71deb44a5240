/*
 * Sends configuration and control writes to the connected device over the AE bus. Each method
 * builds an AEBusCmdData for one command code and appends its fields in a fixed order. It then
 * hands the frame to Comm.Execute and returns that int result unchanged. Many commands are shared
 * by several methods, which tell themselves apart by a leading selector byte or word, by
 * SubCommand, or by a selector derived from a state argument in the overloads. Reset and Unlock do
 * more: Reset asks for confirmation first, and both raise OnResetting or OnUnlocked only after a
 * result of 0.
 */
using System;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.CurrentRegulationMode;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SpecialAlgorithms;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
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
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DCFaultLog;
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
using VFP.Forms.ConfigFileEditor;


namespace VFP.Devices
{
    internal partial class Device_7434738_A00 : AEDevice,
        // Display related interfaces
        IPowerOnOff,
        IFrequencyReadoutSingleDualPulsing,
        IPhaseReadoutSingleDualPulsing,
        IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation,
        IPowerReadoutDualPulsingDeliveredOnly,
        IOutputVoltageCurrentDualPulsingControl,
        IRegulationModeMultiLevelPulsing,
        IRegulationMode,
        IControlMode,
        ISetpoint,
        ISetpointDualLevelPulsingCurrentRegulation,
        ISetpointDualLevelPulsing,
        IExternalReadbackBias,
        IUnitInfo,
        IGeneratorReadings,
        IFenneRo,
        IProcessStatus,
        IFaultsWarnings,
        IBasicViewDualPulsing,
        IBasicViewStandard,
        // Configuration interfaces
        ISerialPort,
        INetwork,
        IWatchdog,
        // Limits Group interfaces
        IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent,
        IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegMode,
        IPowerLimitsCorrectionCoeffUserMemoryMode,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryConfigurationMode,
        IRampingMemoryMode,
        IRealTimeClock,
        IRecipe,
        IEditRecipeDualPulsing,
        IEditRecipe,
        IPINReadOnly,
        IArcConfiguration,
        IArcStatus,
        ICexControl,
        IIMDControl,
        ICurrentRegModeIgnition,  
        ILowRealImpedance,
        IPulsingMode,
        IPulsingParametersSimultaneousSend,
        IPulsingParameters,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulsingRamp,
        IPulseMeasurementDelays,
        IPulsingCapabilities,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsing,
        IFrequencyEdgeRampingDualPulsing,
        IPulseModulation,
        IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning,
        IFastIgnition,
        IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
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
        IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersFreqStepDirectionMultiLevelPulsing,
        IFrequencySkip,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing,
        IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle,
        IModelBasedMultiLevelPulsingDetuneTenthsIgnition,
        IModelBasedMultiLevelPulsingDetuneTenths,
        IModelBasedMultiLevelPulsing,
        IModelBasedPhaseAngleThreshold,
        IModelBasedMultiLevelPulsingAE,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IUserCardConfiguration,
        IDualPulsingParamConsolidated,
        ISetpointChangeMaskTime,
        IUnlockedFaultLatchState,
        
        IDeviceConfig,
        ISyncTech,
        
        // More Main interfaces
        ISmithChart,
        // Additional interfaces
        ILogging,
        IMonitor,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,
        // Technical related interfaces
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
        IRegisterEditorDualPulsing,
        IDCSectionFPGA,
        IMaskedFaultsNVSetState,
        IMaskedFaultsNV,
        IPerformanceMonitorStatistics,
        IFanOperation4,
        IFanSpeed4SingleCommand,
        IFanAirFlow,
        ILEDPanel,
        IACLine3Phase,
        IDCVoltageCurrent,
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
        
        IConfigFile,
        IEasyButtonConfigFile,
        IEasyButton,
        IAutoRunDualPulsing,
        IAutoRun
    {
        #region ALTEVEL-bus commands
        // Sends command 0x1F with mode, up and down as three 16-bit words and no selector word,
        // unlike the other 0x1F methods below, which put a selector in the first word and shift
        // mode to the second.
        public virtual int SetRampParameters(ushort mode, ushort up, ushort down)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x1F);
            cmdData.WriteUShort((ushort)mode);
            cmdData.WriteUShort((ushort)up);
            cmdData.WriteUShort((ushort)down);

            return Comm.Execute(cmdData);
        }
        // The state picks the first word: 1 sends 0x01 and 0 sends 0x04, then mode, up and down
        // follow. Any other state writes no selector, so the frame is the same three words as the
        // overload above. Example: SetRampParameters(0, 2, 10, 20) sends 0x0004, 0x0002, 0x000A,
        // 0x0014.
        public virtual int SetRampParameters(int state, ushort mode, ushort up, ushort down)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x1F);

            if (state == 1)
            {
                cmdData.WriteUShort(0x01);
            }
            else if (state == 0)
            {
                cmdData.WriteUShort(0x04);
            }
            
            cmdData.WriteUShort((ushort)mode);
            cmdData.WriteUShort((ushort)up);
            cmdData.WriteUShort((ushort)down);

            return Comm.Execute(cmdData);
        }

        // Reuses command 0x1F with selector word 0x02 and the mode in the second word. The last
        // two words go out as zero, so the frame keeps the four-word shape of the state overload
        // of SetRampParameters.
        public virtual int SetRampMemoryMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x1F);
            cmdData.WriteUShort(0x02);
            cmdData.WriteUShort(mode);
            cmdData.WriteUShort(0x00);
            cmdData.WriteUShort(0x00);

            return Comm.Execute(cmdData);
        }
        // Same four-word 0x1F layout as SetRampMemoryMode; only the selector word 0x05 separates
        // this setting from that one.
        public virtual int SetRampingConfigurationMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x1F);
            cmdData.WriteUShort(0x05);
            cmdData.WriteUShort(mode);
            cmdData.WriteUShort(0x00);
            cmdData.WriteUShort(0x00);

            return Comm.Execute(cmdData);
        }
        // Command 0x20 carries a zero selector byte ahead of the 16-bit phase offset.
        public virtual int SetCexPhaseOffset(ushort PhaseOffset)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x20);
            cmdData.WriteByte(0x00);
            cmdData.WriteUShort(PhaseOffset);

            return Comm.Execute(cmdData);
        }
        // Every arc method down to SetArcGammaDetectionMode sends command 0x24 as one selector
        // byte followed by one 16-bit value. The selector byte alone decides which arc setting the
        // value lands in, running from 0x00 here to 0x0A. Changing a selector would write the
        // value into another arc setting.
        public virtual int SetArcSuppressionTime(ushort time)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x24);
            cmdData.WriteByte(0x00);
            cmdData.WriteUShort(time);

            return Comm.Execute(cmdData);
        }
        // Selector 0x01 of the shared 0x24 arc command; the time follows as a 16-bit word.
        public virtual int SetArcInitialDelayTime(ushort time)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x24);
            cmdData.WriteByte(0x01);
            cmdData.WriteUShort(time);

            return Comm.Execute(cmdData);
        }
        // Selector 0x02 of command 0x24, same byte-plus-word layout as the other arc setters.
        public virtual int SetArcSetpointDelayTime(ushort time)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x24);
            cmdData.WriteByte(0x02);
            cmdData.WriteUShort(time);

            return Comm.Execute(cmdData);
        }
        // Selector 0x03 of command 0x24; the attempt count is passed through as given, with no
        // range check here.
        public virtual int SetArcNumberOfAttempts(ushort attempts)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x24);
            cmdData.WriteByte(0x03);
            cmdData.WriteUShort(attempts);

            return Comm.Execute(cmdData);
        }
        // Selector 0x04 of command 0x24 with the detection mode as the 16-bit value.
        public virtual int SetArcReflectedPowerDetectionMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x24);
            cmdData.WriteByte(0x04);
            cmdData.WriteUShort(mode);

            return Comm.Execute(cmdData);
        }
        // Selector 0x05 of command 0x24 with the external input mode as the 16-bit value.
        public virtual int SetArcExternalInputMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x24);
            cmdData.WriteByte(0x05);
            cmdData.WriteUShort(mode);

            return Comm.Execute(cmdData);
        }
        // Selector 0x06 of command 0x24 with the latch state as the 16-bit value.
        public virtual int SetArcRFPowerLatchState(ushort state)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x24);
            cmdData.WriteByte(0x06);
            cmdData.WriteUShort(state);

            return Comm.Execute(cmdData);
        }
        // Selector 0x07 of command 0x24 with the output signal mode as the 16-bit value.
        public virtual int SetArcOutputSignalControl(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x24);
            cmdData.WriteByte(0x07);
            cmdData.WriteUShort(mode);

            return Comm.Execute(cmdData);
        }
        // Selector 0x08 of command 0x24 with the window as the 16-bit value.
        public virtual int SetArcReflectionCoefficientWindow(ushort window)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x24);
            cmdData.WriteByte(0x08);
            cmdData.WriteUShort(window);

            return Comm.Execute(cmdData);
        }
        // Selector 0x09 carries no value of its own. The zero word is still sent, so the frame
        // keeps the byte-plus-word shape of the other 0x24 commands.
        public virtual int ResetCumulativeArcEvents()
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x24);
            cmdData.WriteByte(0x09);
            cmdData.WriteUShort(0x00);

            return Comm.Execute(cmdData);
        }
        // Selector 0x0A, the highest used on command 0x24, with the gamma detection mode as the
        // value.
        public virtual int SetArcGammaDetectionMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x24);
            cmdData.WriteByte(0x0A);
            cmdData.WriteUShort(mode);

            return Comm.Execute(cmdData);
        }
        // Command 0x26 sends one 32-bit value and three 16-bit words, in the order time, mode,
        // state1Gamma, state0Gamma.
        public virtual int SetTuningTimeoutValues(uint time, ushort mode, ushort state1Gamma, ushort state0Gamma)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x26);
            cmdData.WriteUInt(time);
            cmdData.WriteUShort(mode);
            cmdData.WriteUShort(state1Gamma);
            cmdData.WriteUShort(state0Gamma);

            return Comm.Execute(cmdData);
        }
        // Command 0x27 with a zero selector byte ahead of the 16-bit timer value.
        public virtual int SetWatchdogTimer(ushort timer)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x27);
            cmdData.WriteByte(0x00);
            cmdData.WriteUShort(timer);

            return Comm.Execute(cmdData);
        }
        // Command 0x28 has no selector; the time is the whole payload.
        public virtual int SetAEBusTimeOut(ushort time)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x28);
            cmdData.WriteUShort(time);

            return Comm.Execute(cmdData);
        }
        // Sends only the lower bound, on command 0x2C. Nothing here compares it with the upper
        // bound, which goes out separately on 0x2D.
        public virtual int SetMinimumTuningFrequency(uint freq)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x2C);
            cmdData.WriteUInt(freq);

            return Comm.Execute(cmdData);
        }
        // Command 0x2D, the upper-bound counterpart of SetMinimumTuningFrequency, with the
        // frequency as a single 32-bit value.
        public virtual int SetMaximumTuningFrequency(uint freq)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x2D);
            cmdData.WriteUInt(freq);

            return Comm.Execute(cmdData);
        }
        // This one-argument form sends the frequency alone on 0x2E, while the overload below puts
        // a selector byte in front.
        public virtual int SetTuningStartFrequency(uint frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x2E);
            cmdData.WriteUInt(frequency);

            return Comm.Execute(cmdData);
        }
        // State 0 maps to selector 0x02, state 1 to 0x01, and any other value to 0x00. Example:
        // state 5 with freq 1000 sends byte 0x00 and then the 32-bit value 1000.
        public virtual int SetTuningStartFrequency(int state, uint freq)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x2E);

            if (state == 0)
            {
                cmdData.WriteByte(0x02);
            }
            else if (state == 1)
            {
                cmdData.WriteByte(0x01);
            }
            else
            {
                cmdData.WriteByte(0x00);
            }

            cmdData.WriteUInt(freq);

            return Comm.Execute(cmdData);
        }
        // Command 0x30 with the mode as its only byte.
        public virtual int SetFrequencyMode(byte mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x30);
            cmdData.WriteByte(mode);

            return Comm.Execute(cmdData);
        }
        // State 0 prefixes 0x02 and state 1 prefixes 0x01. Any other state has no branch, so only
        // the mode byte goes out, giving the same frame as the one-argument overload.
        public virtual int SetFrequencyMode(int state, byte mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x30);
            
            if (state == 0)
            {
                cmdData.WriteByte(0x02);
            } 
            else if (state == 1)
            {
                cmdData.WriteByte(0x01);
            }

            cmdData.WriteByte(mode);
            
            return Comm.Execute(cmdData);
        }
        // Command 0x3A with the threshold as its only 32-bit value and no selector.
        public virtual int SetRetuningThreshold(uint threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x3A);
            cmdData.WriteUInt(threshold);

            return Comm.Execute(cmdData);
        }
        // Unlike the neighbouring state overloads, an unmatched state falls back to 0x03 rather
        // than 0x00. States 0 and 1 map to 0x02 and 0x01 as elsewhere.
        public virtual int SetRetuningThreshold(int state, uint threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x3A);

            if (state == 0)
            {
                cmdData.WriteByte(0x02);
            }
            else if (state == 1)
            {
                cmdData.WriteByte(0x01);
            }
            else
            {
                cmdData.WriteByte(0x03);
            }

            cmdData.WriteUInt(threshold);

            return Comm.Execute(cmdData);
        }
        
        // Command 0x3C with the time as its only 32-bit value.
        public virtual int SetTuneDelay(uint time)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x3C);
            cmdData.WriteUInt(time);

            return Comm.Execute(cmdData);
        }
        // Same state mapping as SetTuningStartFrequency: 0 gives 0x02, 1 gives 0x01, anything else
        // 0x00, followed by the 32-bit delay. Example: SetTuneDelay(1, 500) sends byte 0x01 then
        // 500.
        public virtual int SetTuneDelay(int state, uint delay)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x3C);

            if (state == 0)
            {
                cmdData.WriteByte(0x02);
            }
            else if (state == 1)
            {
                cmdData.WriteByte(0x01);
            }
            else
            {
                cmdData.WriteByte(0x00);
            }

            cmdData.WriteUInt(delay);

            return Comm.Execute(cmdData);
        }
        // Command 0x3D with the frequency alone; the overloads below share this code and add a
        // selector byte.
        public virtual int SetFixedFrequency(uint frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x3D);
            cmdData.WriteUInt(frequency);

            return Comm.Execute(cmdData);
        }
        // Only state 0 is tested, so every nonzero state, not just 1, selects 0x01.
        public virtual int SetFixedFrequency(int state, uint frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x3D);

            if (state == 0)
            {
                cmdData.WriteByte(0x02);
            }
            else
            {
                cmdData.WriteByte(0x01);
            }

            cmdData.WriteUInt(frequency);
            
            return Comm.Execute(cmdData);
        }
        // Shares command 0x3D with SetFixedFrequency, but selectors 0x03 and 0x04 pick this form
        // instead of 0x01 and 0x02. State 0 sends 0x04 and every other state 0x03.
        public virtual int SetFixedFrequencyHertz(int state, uint frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x3D);

            if (state == 0)
            {
                cmdData.WriteByte(0x04);
            }
            else
            {
                cmdData.WriteByte(0x03);
            }

            cmdData.WriteUInt(frequency);
            
            return Comm.Execute(cmdData);
        }
        public virtual int Reset()
        {
            // Answering No returns 0, the same value a successful reset returns, so a caller
            // cannot tell a cancelled reset from a sent one. Only Yes goes ahead with the reset.
            if (AEMessageBox.Show("Reset Microprocesser?", VFP.Forms.MessageButtons.YesNo) != DialogResult.Yes)
            {
                return 0;
            }
            // Command 0x42 carries the single byte 0xAA. OnResetting runs only when Execute
            // returns 0; any other result is passed back without raising it.
            AEBusCmdData cmdData = new AEBusCmdData(0x42);
            cmdData.WriteByte(0xAA);

            int result = Comm.Execute(cmdData);
            if (result == 0)
            {                
                OnResetting();
            }
            return result;
        }
        #endregion
        // Delegates to UnlockAdvanced with the argument 4 and raises OnUnlocked only when that
        // returns 0; any other result comes back untouched.
        public override int Unlock()
        {
            int result = UnlockAdvanced(4);
            if (result == 0)
            {
                OnUnlocked();                
            }

            return result;
        }
        // Command 0x45 sends a fixed first byte of 0x01, then address, rate and serialInterface as
        // one byte each.
        public virtual int SetSerialPortParameters(byte serialPort, byte address, byte rate, byte serialInterface)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x45);
            cmdData.WriteByte(0x01);
            cmdData.WriteByte(address);
            cmdData.WriteByte(rate);
            cmdData.WriteByte(serialInterface);
            
            return Comm.Execute(cmdData);
        }
        // Seven bytes go out from seconds up to year, smallest unit first. The device reads them
        // by position, so reordering these writes changes which clock field each value sets.
        public virtual int SetTime(RTC Time)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x46);
            cmdData.WriteByte(Time.Seconds);
            cmdData.WriteByte(Time.Minutes);
            cmdData.WriteByte(Time.Hours);
            cmdData.WriteByte(Time.DayOfWeek);
            cmdData.WriteByte(Time.Day);
            cmdData.WriteByte(Time.Month);
            cmdData.WriteByte(Time.Year);
            return Comm.Execute(cmdData);
        }
        // All network settings share command 0x47. A selector byte comes before the value: 0x00 IP
        // address, 0x01 gateway, 0x02 subnet mask, 0x05 DHCP, 0xC8 domain name, 0xCA DNS address,
        // 0xCB DNS configuration. The address array is written as given, with no length check
        // here.
        public virtual int SetIPAddress(byte[] address)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x47);
            cmdData.WriteByte(0x00);
            cmdData.WriteByteArray(address);
            
            return Comm.Execute(cmdData);
        }
        // Selector 0x01 of command 0x47, followed by the gateway bytes as passed in.
        public virtual int SetDefaultGateway(byte[] address)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x47);
            cmdData.WriteByte(0x01);
            cmdData.WriteByteArray(address);
            
            return Comm.Execute(cmdData);
        }
        // Selector 0x02 of command 0x47, followed by the mask bytes as passed in.
        public virtual int SetSubnetMask(byte[] address)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x47);
            cmdData.WriteByte(0x02);
            cmdData.WriteByteArray(address);
            return Comm.Execute(cmdData);
        }
        // Selector 0x05 is followed by the flag written through WriteBool rather than as a byte or
        // word.
        public virtual int SetDHCPEnable(bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x47);
            cmdData.WriteByte(0x05);
            cmdData.WriteBool(enabled);
            return Comm.Execute(cmdData);
        }
        // Takes no arguments and sends four fixed bytes on command 0x47.
        public virtual int SetConfigMode()
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x47);
            cmdData.WriteByte(0x38);
            cmdData.WriteByte(0x05);
            cmdData.WriteByte(0x01);
            cmdData.WriteByte(0x00);
            return Comm.Execute(cmdData);
        }
        // Selector 0xC8 followed by the name written through WriteString.
        public virtual int SetDomainName(string name)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x47);
            cmdData.WriteByte(0xC8);
            cmdData.WriteString(name);
            return Comm.Execute(cmdData);
        }
        // Selector 0xCA followed by the DNS address bytes as passed in.
        public virtual int SetDNSIPAddress(byte[] address)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x47);
            cmdData.WriteByte(0xCA);
            cmdData.WriteByteArray(address);
            return Comm.Execute(cmdData);
        }
        // Selector 0xCB followed by the configuration as a 16-bit word, the only 0x47 setting sent
        // as a word.
        public virtual int SetDNSConfiguration(ushort config)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x47);
            cmdData.WriteByte(0xCB);
            cmdData.WriteUShort(config);
            return Comm.Execute(cmdData);
        }
        // Command 0x50 sends device and channel bytes and then the 16-bit value, so a single
        // command reaches any DAC output.
        public virtual int SetDACState(byte device, byte channel, ushort value)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x50);
            cmdData.WriteByte(device);
            cmdData.WriteByte(channel);
            cmdData.WriteUShort(value);

            return Comm.Execute(cmdData);
        }
        // The masked flag is written before the fault code, the reverse of the parameter order.
        public virtual int SetFaultMasked(ushort code, bool masked)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x52);
            cmdData.WriteBool(masked);
            cmdData.WriteUShort(code);

            return Comm.Execute(cmdData);
        }
        // Command 0x53 selector 0x00 writes the user card output latch byte.
        public virtual int SetUserCardOutputLatchData(byte data)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x53);
            cmdData.WriteByte(0x00);
            cmdData.WriteByte(data);

            return Comm.Execute(cmdData);
        }
        // Selector 0x01 of command 0x53 targets the LED panel latch instead of the user card.
        public virtual int SetLEDPanelOutputLatchState(byte data)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x53);
            cmdData.WriteByte(0x01);
            cmdData.WriteByte(data);

            return Comm.Execute(cmdData);
        }
        // The 0x57 methods choose their operation through SubCommand rather than a payload byte.
        // Subcommand 1 here carries a single zero word.
        public virtual int ResetPerformanceMonitorStatistics()
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);
            cmdData.SubCommand = 0x01;
            cmdData.WriteUShort(0x00);

            return Comm.Execute(cmdData);
        }
        // Subcommand 2 layout: a zero word, a zero 32-bit word, the address, the offset, a zero
        // word, then value widened to 32 bits. That totals 2+4+4+2+2+4 = 18 bytes.
        public virtual int SetMemoryAddressValue(uint address, ushort offset, ushort value)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);
            cmdData.SubCommand = 0x02;
            cmdData.WriteUShort(0x0000);
            cmdData.WriteUInt(0x00000000);
            cmdData.WriteUInt(address);
            cmdData.WriteUShort(offset);
            cmdData.WriteUShort(0x0000);
            cmdData.WriteUInt(value);

            return Comm.Execute(cmdData);
        }
        // Puts state in the first word and sends value as a 16-bit word followed by a zero word,
        // so the frame is also 18 bytes, matching the overload above.
        public virtual int SetMemoryAddressValue(ushort state, uint address, ushort offset, ushort value)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);
            cmdData.SubCommand = 0x02;
            cmdData.WriteUShort(state);
            cmdData.WriteUInt(0x00000000);
            cmdData.WriteUInt(address);
            cmdData.WriteUShort(offset);
            cmdData.WriteUShort(0x0000);
            cmdData.WriteUShort(value);
            cmdData.WriteUShort(0x0000);

            return Comm.Execute(cmdData);
        }
        // Subcommands 5, 6, 7, 8 and 10 share one layout: a destination word, then signed gain and
        // offset words. Only SubCommand tells setpoint, forward, reflected, delivered and DC bias
        // apart.
        public virtual int SetUserCardSetpointInputGainOffset(ushort destination, Int16 gain, Int16 offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);
            cmdData.SubCommand = 5;
            cmdData.WriteUShort(destination);
            cmdData.WriteShort(gain);
            cmdData.WriteShort(offset);

            return Comm.Execute(cmdData);
        }
        // Subcommand 6, same destination, gain, offset layout as the setpoint form.
        public virtual int SetUserCardForwardPowerGainOffset(ushort destination, Int16 gain, Int16 offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);
            cmdData.SubCommand = 6;
            cmdData.WriteUShort(destination);
            cmdData.WriteShort(gain);
            cmdData.WriteShort(offset);

            return Comm.Execute(cmdData);
        }
        // Subcommand 7, same layout as subcommands 5 and 6.
        public virtual int SetUserCardReflectedPowerGainOffset(ushort destination, Int16 gain, Int16 offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);
            cmdData.SubCommand = 7;
            cmdData.WriteUShort(destination);
            cmdData.WriteShort(gain);
            cmdData.WriteShort(offset);

            return Comm.Execute(cmdData);
        }
        // Subcommand 8, same layout as subcommands 5 to 7.
        public virtual int SetUserCardDeliveredPowerGainOffset(ushort destination, Int16 gain, Int16 offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);
            cmdData.SubCommand = 8;
            cmdData.WriteUShort(destination);
            cmdData.WriteShort(gain);
            cmdData.WriteShort(offset);

            return Comm.Execute(cmdData);
        }
        // Subcommand 10, same layout; no method here uses subcommand 9.
        public virtual int SetUserCardDCBiasInputGainOffset(ushort destination, Int16 gain, Int16 offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);
            cmdData.SubCommand = 10;
            cmdData.WriteUShort(destination);
            cmdData.WriteShort(gain);
            cmdData.WriteShort(offset);

            return Comm.Execute(cmdData);
        }
        // Subcommand 11 picks the tuning-log action by its first word: 0x01 sets the mode, 0x02
        // starts logging, 0x03 stops.
        public virtual int SetTuningLogMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);
            cmdData.SubCommand = 11;
            cmdData.WriteUShort(0x01);
            cmdData.WriteUShort(mode);
            cmdData.WriteUShort(0x00);

            return Comm.Execute(cmdData);
        }
        // Action word 0x02 with the mode and a trailing zero word, the same shape as
        // SetTuningLogMode.
        public virtual int StartTuneLogging(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);
            cmdData.SubCommand = 11;
            cmdData.WriteUShort(0x02);
            cmdData.WriteUShort(mode);
            cmdData.WriteUShort(0x00);

            return Comm.Execute(cmdData);
        }
        // Stop sends one 32-bit zero after the action word where the other two send mode and a
        // zero word. Both come to 4 bytes after the action word.
        public virtual int StopTuneLogging()
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);
            cmdData.SubCommand = 11;
            cmdData.WriteUShort(0x03);
            cmdData.WriteUInt(0x00000000);

            return Comm.Execute(cmdData);
        }
        // Subcommand 14 sends the fan selection word, then 0 when enabled is true and 1 when it is
        // false.
        public virtual int SetFansEnabled(ushort fanSelection, bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);
            cmdData.SubCommand = 14;
            cmdData.WriteUShort(fanSelection);
            if (enabled)
            {
                cmdData.WriteUShort(0x00);
            }
            else
            {
                cmdData.WriteUShort(0x01);
            }

            return Comm.Execute(cmdData);
        }
        // Subcommand 21 serves both logs. The first byte picks the log (0 internal, 1
        // communication) and the second the action (0 set enable, 1 reset). The 32-bit word
        // carries the flag, or for resets the value shown in the reset methods.
        public virtual int SetInternalLoggingEnabled(bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);
            cmdData.SubCommand = 21;
            cmdData.WriteByte((byte)0);
            cmdData.WriteByte(0x00);
            if (enabled)
            {
                cmdData.WriteUInt(0x00000001);
            }
            else 
            {
                cmdData.WriteUInt(0x00000000);
            }
            
            return Comm.Execute(cmdData);
        }
        // Same subcommand 21 frame as SetInternalLoggingEnabled with the first byte set to 1, so
        // the flag applies to the communication log.
        public virtual int SetCommunicationLoggingEnabled(bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);
            cmdData.SubCommand = 21;
            cmdData.WriteByte((byte)1);
            cmdData.WriteByte(0x00);
            if (enabled)
            {
                cmdData.WriteUInt(0x00000001);
            }
            else
            {
                cmdData.WriteUInt(0x00000000);
            }
            return Comm.Execute(cmdData);
        }
        // Log byte 0, action byte 1 and a zero 32-bit word; the NVSRAM variant below differs only
        // in that last word.
        public virtual int ResetInternalLogDataRAM()
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);
            cmdData.SubCommand = 21;
            cmdData.WriteByte(0x00);
            cmdData.WriteByte(0x01);
            cmdData.WriteUInt(0x00000000);

            return Comm.Execute(cmdData);
        }
        // Log byte 1 with action byte 1 and a zero word, the communication-log counterpart of
        // ResetInternalLogDataRAM.
        public virtual int ResetCommunicationLogDataRAM()
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);
            cmdData.SubCommand = 21;
            cmdData.WriteByte(0x01);
            cmdData.WriteByte(0x01);
            cmdData.WriteUInt(0x00000000);

            return Comm.Execute(cmdData);
        }
        // Identical to ResetInternalLogDataRAM except the final 32-bit word is 1 instead of 0.
        public virtual int ResetInternalLogDataNVSRAM()
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);
            cmdData.SubCommand = 21;
            cmdData.WriteByte(0x00);
            cmdData.WriteByte(0x01);
            cmdData.WriteUInt(0x00000001);
            return Comm.Execute(cmdData);
        }
    }
}
