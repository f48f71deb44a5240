#pragma warning disable 1591

namespace VFP.Devices
{
    
    
    internal partial class Device_7434688_A00 : AEDevice, global::VFP.Forms.Main.Input.IPowerOnOff, global::VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, global::VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing, global::VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing, global::VFP.Forms.Main.Input.IRegulationMode, global::VFP.Forms.Main.Input.IControlMode, global::VFP.Forms.Main.Input.ISetpoint, global::VFP.Forms.Main.Input.ISetpointDualLevelPulsing, global::VFP.Forms.Main.Readout.IExternalReadbackBias, global::VFP.Forms.Main.Info.IUnitInfo, global::VFP.Forms.Main.Info.IGeneratorReadings, global::VFP.Forms.Main.Info.IFenneRo, global::VFP.Forms.Main.Info.IProcessStatus, global::VFP.Forms.Main.Info.IFaultsWarnings, global::VFP.Forms.Main.IBasicViewDualPulsing, global::VFP.Forms.Main.IBasicViewStandard, global::VFP.Forms.Configuration.SerialPort.ISerialPort, global::VFP.Forms.Configuration.Network.INetwork, global::VFP.Forms.Configuration.Watchdog.IWatchdog, global::VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, global::VFP.Forms.Configuration.Limits.IPowerLimits, global::VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, global::VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode, global::VFP.Forms.Configuration.RTC.IRealTimeClock, global::VFP.Forms.Configuration.Recipe.IRecipe, global::VFP.Forms.Configuration.IEditRecipeDualPulsing, global::VFP.Forms.Configuration.IEditRecipe, global::VFP.Forms.Configuration.PIN.IPINReadOnly, global::VFP.Forms.Configuration.ArcManagement.IArcConfiguration, global::VFP.Forms.Configuration.ArcManagement.IArcStatus, global::VFP.Forms.Configuration.CEX.ICexControl, global::VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, global::VFP.Forms.Configuration.UserCard.IUserCardLowScale, global::VFP.Forms.Configuration.Pulsing.IPulsingMode, global::VFP.Forms.Configuration.Pulsing.IPulsingParameters, global::VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing, global::VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing, global::VFP.Forms.Configuration.Pulsing.IPulsingOutput, global::VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays, global::VFP.Forms.Configuration.Pulsing.IPulsingCapabilities, global::VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters, global::VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, global::VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus, global::VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing, global::VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, global::VFP.Forms.Configuration.Frequency.IFastIgnition, global::VFP.Forms.Configuration.Frequency.IFastIgnitionTuning, global::VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, global::VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, global::VFP.Forms.Configuration.Frequency.IFrequencyBasic, global::VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, global::VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, global::VFP.Forms.Configuration.Frequency.IIgnitionMode, global::VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, global::VFP.Forms.Configuration.Frequency.IFrequencyStep, global::VFP.Forms.Configuration.Frequency.IFrequencyStepGain, global::VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo, global::VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated, global::VFP.Forms.SmithChart.ISmithChart, global::VFP.Forms.Logging.ILogging, global::VFP.Forms.Monitor.IMonitor, global::VFP.Forms.Statistics.IStatisticsDisplay, global::VFP.Forms.Statistics.IStatisticsParametersDualPulsingTimeWindow, global::VFP.Forms.FastDAQ.IFastDAQ, global::VFP.Forms.Technical.PIN.IPINEdit, global::VFP.Forms.Technical.ControlLoop.ILoopOperation, global::VFP.Forms.Technical.ControlLoop.IDACSlider, global::VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, global::VFP.Forms.Technical.SPIBusADCData.IMainBoostADC, global::VFP.Forms.Technical.SPIBusADCData.IBuckADC, global::VFP.Forms.Technical.SPIBusADCData.IBuckADC25, global::VFP.Forms.Technical.Measurement.IMeasurementData, global::VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors, global::VFP.Forms.Technical.UserCard.IUserCardBase, global::VFP.Forms.Technical.UserCard.IInputLatchData, global::VFP.Forms.Technical.UserCard.IOutputLatchData, global::VFP.Forms.Technical.UserCard.IUserCardSetpointInput, global::VFP.Forms.Technical.UserCard.IUserCardDCBiasInput, global::VFP.Forms.Technical.UserCard.IForwardPowerDAC, global::VFP.Forms.Technical.UserCard.IReflectedPowerDAC, global::VFP.Forms.Technical.UserCard.IDeliveredPowerDAC, global::VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor, global::VFP.Forms.Technical.Thermistor.IBoostThermistor, global::VFP.Forms.Technical.Thermistor.IBuckThermistor, global::VFP.Forms.Technical.DMA.IRegisterEditor, global::VFP.Forms.Technical.DMA.IDCSectionFPGA, global::VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, global::VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, global::VFP.Forms.Technical.Fan.IFanOperation4, global::VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, global::VFP.Forms.Technical.Fan.IFanAirFlow, global::VFP.Forms.Technical.LEDPanel.ILEDPanel, global::VFP.Forms.Technical.DCSection.IACLine3Phase, global::VFP.Forms.Technical.DCSection.IDCVoltageCurrent, global::VFP.Forms.Technical.DCSection.IBuckLEM, global::VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, global::VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, global::VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, global::VFP.Forms.Technical.DCFaultLog.IDCFaultLog, global::VFP.Forms.EEPROM.IEEPROMDigitalSignature, global::VFP.Forms.EEPROM.IEEPROM, global::VFP.Forms.TuningLog.ITuningLogDualPulsing, global::VFP.Forms.TuningLog.ITuningLog, global::VFP.Forms.SweepLog.ISweepLog, global::VFP.Forms.ResetStatistics.IResetStatistics, global::VFP.Forms.DataLogging.IDataLogging, global::VFP.Forms.DataLogging.IInternalLogging, global::VFP.Forms.DataLogging.ILoggingEvent, global::VFP.Forms.DataLogging.ICommunicationLogging, global::VFP.Forms.AutoRun.IAutoRunDualPulsing, global::VFP.Forms.AutoRun.IAutoRun, global::VFP.Forms.EasyButton.IEasyButton
    {
        
        // Writes the gain as one unsigned 16-bit value under SubCommand 3 of command 118. The
        // step-down gain uses SubCommand 4 with the same one-word layout, so the two requests
        // differ only in that number.
        public virtual int SetStepUpGain(ushort gain)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(118);
            aECmd.SubCommand = 3;
            aECmd.WriteUShort(gain);
            return this.Comm.Execute(aECmd, true);
        }
        
        // Same shape as SetStepUpGain but with SubCommand 4; swapping the two numbers would set
        // the other gain, because the payloads look identical.
        public virtual int SetStepDownGain(ushort gain)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(118);
            aECmd.SubCommand = 4;
            aECmd.WriteUShort(gain);
            return this.Comm.Execute(aECmd, true);
        }
        
        // Single-value form of SubCommand 6: only the threshold is written, with no state selector
        // word ahead of it, unlike the overload that takes a state.
        public virtual int SetGammaThresholdHigh(ushort threshold)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(118);
            aECmd.SubCommand = 6;
            aECmd.WriteUShort(threshold);
            return this.Comm.Execute(aECmd, true);
        }
        
        // State-aware form of SubCommand 6, where a selector word comes before the threshold.
        // Caller state 0 is sent as 2, state 1 as 1, and any other value as 3, so state 0 with
        // threshold 500 sends the words 2 then 500. SetGammaThresholdLow and SetTuningStepTime use
        // the same mapping, so keep the three in step when changing it.
        public virtual int SetGammaThresholdHigh(int state, ushort threshold)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(118);
            aECmd.SubCommand = 6;
            // The selector is swapped relative to the state number for 0 and 1, and the final else
            // catches every other int, negatives included, sending 3.
            if ((state == 0))
            {
                aECmd.WriteUShort(2);
            }
            else
            {
                if ((state == 1))
                {
                    aECmd.WriteUShort(1);
                }
                else
                {
                    aECmd.WriteUShort(3);
                }
            }
            aECmd.WriteUShort(threshold);
            return this.Comm.Execute(aECmd, true);
        }
        
        // Single-value form of SubCommand 7, mirroring the plain high-threshold setter.
        public virtual int SetGammaThresholdLow(ushort threshold)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(118);
            aECmd.SubCommand = 7;
            aECmd.WriteUShort(threshold);
            return this.Comm.Execute(aECmd, true);
        }
        
        // State-aware SubCommand 7 with the same state-to-selector mapping as
        // SetGammaThresholdHigh(int, ushort): 0 becomes 2, 1 stays 1, anything else becomes 3,
        // followed by the threshold word.
        public virtual int SetGammaThresholdLow(int state, ushort threshold)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(118);
            aECmd.SubCommand = 7;
            if ((state == 0))
            {
                aECmd.WriteUShort(2);
            }
            else
            {
                if ((state == 1))
                {
                    aECmd.WriteUShort(1);
                }
                else
                {
                    aECmd.WriteUShort(3);
                }
            }
            aECmd.WriteUShort(threshold);
            return this.Comm.Execute(aECmd, true);
        }
        
        // Plain form of SubCommand 8: only the count word is sent.
        public virtual int SetMaxTuningCount(ushort count)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(118);
            aECmd.SubCommand = 8;
            aECmd.WriteUShort(count);
            return this.Comm.Execute(aECmd, true);
        }
        
        // Uses the same SubCommand 8 as SetMaxTuningCount and differs only by the extra signed
        // word 1 written after the count. The count must come first, so reordering the writes
        // changes what the device receives.
        public virtual int SetMaxTuningCountPulsing(ushort count)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(118);
            aECmd.SubCommand = 8;
            aECmd.WriteUShort(count);
            // This trailing 1 is the only thing that separates this request from the plain
            // max-tuning-count request.
            aECmd.WriteShort(1);
            return this.Comm.Execute(aECmd, true);
        }
        
        // SubCommand 15 with one word; no range check is made here, so any ushort value goes out
        // as given.
        public virtual int SetIgnitionMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(118);
            aECmd.SubCommand = 15;
            aECmd.WriteUShort(mode);
            return this.Comm.Execute(aECmd, true);
        }
        
        // SubCommand 16 with one word, passed through unchecked.
        public virtual int SetCexLockMode(ushort LockMode)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(118);
            aECmd.SubCommand = 16;
            aECmd.WriteUShort(LockMode);
            return this.Comm.Execute(aECmd, true);
        }
        
        // SubCommand 17 is the only single-value setter here that writes a 32-bit unsigned value,
        // so the step size may go above 65535.
        public virtual int SetScanStepSize(uint stepSize)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(118);
            aECmd.SubCommand = 17;
            aECmd.WriteUInt(stepSize);
            return this.Comm.Execute(aECmd, true);
        }
        
        // SubCommand 20 with one word, passed through unchecked.
        public virtual int SetCexOutputMode(ushort OutputMode)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(118);
            aECmd.SubCommand = 20;
            aECmd.WriteUShort(OutputMode);
            return this.Comm.Execute(aECmd, true);
        }
        
        // Plain SubCommand 22 carries only the time word; the overload below puts a state selector
        // ahead of it.
        public virtual int SetTuningStepTime(ushort time)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(118);
            aECmd.SubCommand = 22;
            aECmd.WriteUShort(time);
            return this.Comm.Execute(aECmd, true);
        }
        
        // SubCommand 22 with a selector word first: state 0 maps to 2, state 1 to 1 and any other
        // value to 3, matching the gamma threshold setters. For example, state 1 with time 40
        // sends 1 then 40.
        public virtual int SetTuningStepTime(int state, ushort time)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(118);
            aECmd.SubCommand = 22;
            if ((state == 0))
            {
                aECmd.WriteUShort(2);
            }
            else
            {
                if ((state == 1))
                {
                    aECmd.WriteUShort(1);
                }
                else
                {
                    aECmd.WriteUShort(3);
                }
            }
            aECmd.WriteUShort(time);
            return this.Comm.Execute(aECmd, true);
        }
        
        // SubCommand 23 with one word.
        public virtual int SetTuningGainDelay(ushort delay)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(118);
            aECmd.SubCommand = 23;
            aECmd.WriteUShort(delay);
            return this.Comm.Execute(aECmd, true);
        }
        
        // SubCommand 44 with one unsigned word.
        public virtual int SetOutputPhaseOffset(ushort OutputPhaseOffset)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(118);
            aECmd.SubCommand = 44;
            aECmd.WriteUShort(OutputPhaseOffset);
            return this.Comm.Execute(aECmd, true);
        }
        
        // SubCommand 45 is written with WriteShort, so the coefficient is signed and negative
        // corrections can be sent, unlike the unsigned words used by most of the other setters.
        public virtual int SetUserPowerCorrectionCoefficient(short coeff)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(118);
            aECmd.SubCommand = 45;
            aECmd.WriteShort(coeff);
            return this.Comm.Execute(aECmd, true);
        }
        
        // SubCommand 51 with one word.
        public virtual int SetFixedFrequencyMemoryMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(118);
            aECmd.SubCommand = 51;
            aECmd.WriteUShort(mode);
            return this.Comm.Execute(aECmd, true);
        }
        
        // SubCommand 52 with one word.
        public virtual int SetVariableToFixedTuningMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(118);
            aECmd.SubCommand = 52;
            aECmd.WriteUShort(mode);
            return this.Comm.Execute(aECmd, true);
        }
        
        // SubCommand 53 carries two values of different widths, the byte first and then the 32-bit
        // time constant; the order must stay byte then uint.
        public virtual int SetUserReadbackFilterConfig(byte UserReadbackDAC, uint UserFilterTimeConstant)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(118);
            aECmd.SubCommand = 53;
            aECmd.WriteByte(UserReadbackDAC);
            aECmd.WriteUInt(UserFilterTimeConstant);
            return this.Comm.Execute(aECmd, true);
        }
        
        // Sends the whole dual-pulsing configuration in one SubCommand 54 request. The payload
        // starts with a signed 1, then the shared enable, duty cycle and pulsing frequency, then a
        // state-one block and a state-zero block with the same layout. Each block holds sync
        // delay, setpoint, regulation mode, two zero words, auto-tuning flag, fixed frequency and
        // tuning start frequency, for 20 values in all. State one goes before state zero, so
        // swapping the blocks would give each state the other's settings.
        public virtual int SetDualPulsingControls(ushort pulsingEnabled, ushort pulsingDutyCycle, uint pulsingFrequency, uint stateOneSyncDelay, uint stateOneSetpoint, ushort stateOneRegulationMode, ushort stateOneAutoFreqTuning, uint stateOneFixedFreq, uint stateOneTuningStartFreq, uint stateZeroSyncDelay, uint stateZeroSetpoint, ushort stateZeroRegulationMode, ushort stateZeroAutoFreqTuning, uint stateZeroFixedFreq, uint stateZeroTuningStartFreq)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(118);
            aECmd.SubCommand = 54;
            // The leading 1 comes before all configuration values and is not taken from any
            // parameter.
            aECmd.WriteShort(1);
            aECmd.WriteUShort(pulsingEnabled);
            aECmd.WriteUShort(pulsingDutyCycle);
            aECmd.WriteUInt(pulsingFrequency);
            aECmd.WriteUInt(stateOneSyncDelay);
            aECmd.WriteUInt(stateOneSetpoint);
            aECmd.WriteUShort(stateOneRegulationMode);
            // Two fixed zero words sit between the regulation mode and the auto-tuning flag and
            // keep the later fields at their positions in the block.
            aECmd.WriteUShort(0);
            aECmd.WriteUShort(0);
            aECmd.WriteUShort(stateOneAutoFreqTuning);
            aECmd.WriteUInt(stateOneFixedFreq);
            aECmd.WriteUInt(stateOneTuningStartFreq);
            // The state-zero block begins here with the same eight-value layout as state one.
            aECmd.WriteUInt(stateZeroSyncDelay);
            aECmd.WriteUInt(stateZeroSetpoint);
            aECmd.WriteUShort(stateZeroRegulationMode);
            aECmd.WriteUShort(0);
            aECmd.WriteUShort(0);
            aECmd.WriteUShort(stateZeroAutoFreqTuning);
            aECmd.WriteUInt(stateZeroFixedFreq);
            aECmd.WriteUInt(stateZeroTuningStartFreq);
            return this.Comm.Execute(aECmd, true);
        }
        
        // SubCommand 55 shares one payload layout across four setters: a selector word naming the
        // setting, then the value, then a trailing zero word for the 16-bit settings. Selector 1
        // is the memory type, 2 the trigger source, 3 the trigger position and 4 the sample rate.
        public virtual int SetFastDAQMemoryType(ushort type)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(118);
            aECmd.SubCommand = 55;
            aECmd.WriteUShort(1);
            aECmd.WriteUShort(type);
            // The trailing zero word completes the three-word layout used by selectors 1 to 3.
            aECmd.WriteUShort(0);
            return this.Comm.Execute(aECmd, true);
        }
        
        // Selector 2 of SubCommand 55, with the same three-word layout as the memory type setter.
        public virtual int SetFastDAQTriggerSource(ushort source)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(118);
            aECmd.SubCommand = 55;
            aECmd.WriteUShort(2);
            aECmd.WriteUShort(source);
            aECmd.WriteUShort(0);
            return this.Comm.Execute(aECmd, true);
        }
        
        // Selector 3 of SubCommand 55; the position goes out as given, followed by a zero word.
        public virtual int SetFastDAQTriggerPosition(ushort position)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(118);
            aECmd.SubCommand = 55;
            aECmd.WriteUShort(3);
            aECmd.WriteUShort(position);
            aECmd.WriteUShort(0);
            return this.Comm.Execute(aECmd, true);
        }
        
        // Selector 4 of SubCommand 55 differs from the other three: the rate is a 32-bit value and
        // no trailing zero word follows it.
        public virtual int SetFastDAQSampleRate(uint rate)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(118);
            aECmd.SubCommand = 55;
            aECmd.WriteUShort(4);
            aECmd.WriteUInt(rate);
            return this.Comm.Execute(aECmd, true);
        }
        
        // Packs the three flags into one control word for SubCommand 56, with bit value 1 for
        // acquireData, 2 for forceTrigger and 4 for stopAcquisition. The flags are independent, so
        // acquireData with stopAcquisition gives 1 | 4 = 5, all three give 7, and all false still
        // sends 0. No combination is rejected here; whatever bits are set go out in one request.
        public virtual int SetFastDAQControl(bool acquireData, bool forceTrigger, bool stopAcquisition)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(118);
            aECmd.SubCommand = 56;
            ushort controlData = 0;
            if (acquireData)
            {
                // The cast is needed because ushort | int has type int in C#; the same holds for
                // the other two flags.
                controlData = ((ushort)(controlData | 1));
            }
            if (forceTrigger)
            {
                controlData = ((ushort)(controlData | 2));
            }
            if (stopAcquisition)
            {
                controlData = ((ushort)(controlData | 4));
            }
            aECmd.WriteUShort(controlData);
            return this.Comm.Execute(aECmd, true);
        }
        
        // SubCommand 58 takes the state-one time first, then state zero, then a fixed zero word.
        // SubCommand 64 for frequency edge ramping uses the same three-word layout.
        public virtual int SetPowerEdgeRampTime(ushort state1Time, ushort state0Time)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(118);
            aECmd.SubCommand = 58;
            aECmd.WriteUShort(state1Time);
            aECmd.WriteUShort(state0Time);
            aECmd.WriteUShort(0);
            return this.Comm.Execute(aECmd, true);
        }
        
        // SubCommand 62 with one word.
        public virtual int SetFastIgnitionSweepTime(ushort SweepTime)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(118);
            aECmd.SubCommand = 62;
            aECmd.WriteUShort(SweepTime);
            return this.Comm.Execute(aECmd, true);
        }
        
        // SubCommand 63 with one word.
        public virtual int SetFastIgnitionRampTime(ushort RampTime)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(118);
            aECmd.SubCommand = 63;
            aECmd.WriteUShort(RampTime);
            return this.Comm.Execute(aECmd, true);
        }
        
        // SubCommand 64 uses the power edge ramp layout: state-one time, state-zero time, then a
        // trailing zero word.
        public virtual int SetFrequencyEdgeRampTime(ushort state1Time, ushort state0Time)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(118);
            aECmd.SubCommand = 64;
            aECmd.WriteUShort(state1Time);
            aECmd.WriteUShort(state0Time);
            aECmd.WriteUShort(0);
            return this.Comm.Execute(aECmd, true);
        }
        
        // SubCommand 68 with one word.
        public virtual int SetStatisticsTimeWindow(ushort window)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(118);
            aECmd.SubCommand = 68;
            aECmd.WriteUShort(window);
            return this.Comm.Execute(aECmd, true);
        }
        
        // SubCommand 69 holds two thresholds behind a selector word: 1 picks the pulse frequency
        // threshold here, and 2 picks the duty-cycle threshold in the next method.
        public virtual int SetPulseFrequencyWarningThreshold(ushort threshold)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(118);
            aECmd.SubCommand = 69;
            aECmd.WriteUShort(1);
            aECmd.WriteUShort(threshold);
            return this.Comm.Execute(aECmd, true);
        }
        
        // Selector 2 of SubCommand 69, with the same two-word layout as the frequency threshold.
        public virtual int SetPulseDutyCycleWarningThreshold(ushort threshold)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(118);
            aECmd.SubCommand = 69;
            aECmd.WriteUShort(2);
            aECmd.WriteUShort(threshold);
            return this.Comm.Execute(aECmd, true);
        }
        
        // SubCommand 71 with one word and no selector.
        public virtual int SetStatisticsPulseFreqDutySampleCount(ushort count)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(118);
            aECmd.SubCommand = 71;
            aECmd.WriteUShort(count);
            return this.Comm.Execute(aECmd, true);
        }
        
        // SubCommand 72 with one word.
        public virtual int SetUserCardLowScale(ushort UserCardLowScale)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(118);
            aECmd.SubCommand = 72;
            aECmd.WriteUShort(UserCardLowScale);
            return this.Comm.Execute(aECmd, true);
        }
        
        // SubCommand 73 maps state two ways, unlike the three-way mapping in the gamma and
        // step-time setters: state 1 sends selector 1, and every other value, 0 included, sends 2.
        // For example, state 0 with time 10 sends 2 then 10.
        public virtual int SetStatisticsPulseMaskTime(int state, ushort time)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(118);
            aECmd.SubCommand = 73;
            if ((state == 1))
            {
                aECmd.WriteUShort(1);
            }
            else
            {
                aECmd.WriteUShort(2);
            }
            aECmd.WriteUShort(time);
            return this.Comm.Execute(aECmd, true);
        }
        
        // SubCommand 74 always sends selector 1 before the rate; no other selector can be reached
        // from this method.
        public virtual int SetStatisticsSampleRate(ushort rate)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(118);
            aECmd.SubCommand = 74;
            aECmd.WriteUShort(1);
            aECmd.WriteUShort(rate);
            return this.Comm.Execute(aECmd, true);
        }
        
        // SubCommand 75 sends the same fixed selector 1, followed by the count.
        public virtual int SetStatisticsSampleCount(ushort count)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(118);
            aECmd.SubCommand = 75;
            aECmd.WriteUShort(1);
            aECmd.WriteUShort(count);
            return this.Comm.Execute(aECmd, true);
        }
        
        // SubCommand 76 groups three fast-ignition settings behind a selector word followed by a
        // 32-bit value: 1 is the start delay, 2 the maximum tuning count and 3 the tuning step
        // time.
        public virtual int SetFastIgnitionStartDelay(uint delay)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(118);
            aECmd.SubCommand = 76;
            aECmd.WriteUShort(1);
            aECmd.WriteUInt(delay);
            return this.Comm.Execute(aECmd, true);
        }
        
        // Selector 2 of SubCommand 76; this count is 32-bit, while the plain SetMaxTuningCount
        // takes 16 bits.
        public virtual int SetFastIgnitionMaxTuningCount(uint count)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(118);
            aECmd.SubCommand = 76;
            aECmd.WriteUShort(2);
            aECmd.WriteUInt(count);
            return this.Comm.Execute(aECmd, true);
        }
        
        // Selector 3 of SubCommand 76; this time is 32-bit, wider than the 16-bit value taken by
        // SetTuningStepTime.
        public virtual int SetFastIgnitionTuningStepTime(uint time)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(118);
            aECmd.SubCommand = 76;
            aECmd.WriteUShort(3);
            aECmd.WriteUInt(time);
            return this.Comm.Execute(aECmd, true);
        }
        
        // SubCommand 77 sends the three delays in the order minimum, maximum, inflection. Nothing
        // here checks how the three values relate to each other.
        public virtual int SetPulsingMeasurementDelays(ushort minimum, ushort maximum, ushort inflection)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(118);
            aECmd.SubCommand = 77;
            aECmd.WriteUShort(minimum);
            aECmd.WriteUShort(maximum);
            aECmd.WriteUShort(inflection);
            return this.Comm.Execute(aECmd, true);
        }
        
        // Command 119 with an empty payload, with no sub-command and no argument.
        public virtual int ClearFaults()
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(119);
            return this.Comm.Execute(aECmd, true);
        }
        
        // Command 126 with the index word as its only payload and no sub-command.
        public virtual int ResetStatistics(ushort index)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(126);
            aECmd.WriteUShort(index);
            return this.Comm.Execute(aECmd, true);
        }
        
        // Command 130 returns an identification string chosen by the single selector byte; this
        // reader and the next six differ only in that byte, 3 through 9. On a non-zero result
        // firmwareNum keeps the value the caller passed, because it is a ref parameter assigned
        // only after success.
        public virtual int GetColdFireBootloaderFirmwareNumber(ref string firmwareNum)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(130);
            aECmd.WriteByte(3);
            int Result = this.Comm.Execute(aECmd, true);
            if ((Result != 0))
            {
                return Result;
            }
            // Only ReceivedDataLength bytes are decoded, using the platform's default encoding.
            // Trim removes only leading and trailing white space, so any other padding characters
            // stay in the string.
            firmwareNum = System.Text.Encoding.Default.GetString(aECmd.ReceivedData, 0, aECmd.ReceivedDataLength).Trim();
            return Result;
        }
        
        // Selector 4 of command 130, with the same early return and string decode.
        public virtual int GetCommCardAppFirmwareNumber(ref string firmwareNum)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(130);
            aECmd.WriteByte(4);
            int Result = this.Comm.Execute(aECmd, true);
            if ((Result != 0))
            {
                return Result;
            }
            firmwareNum = System.Text.Encoding.Default.GetString(aECmd.ReceivedData, 0, aECmd.ReceivedDataLength).Trim();
            return Result;
        }
        
        // Selector 5 of command 130, decoded the same way.
        public virtual int GetCommCardBootloaderFirmwareNumber(ref string firmwareNum)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(130);
            aECmd.WriteByte(5);
            int Result = this.Comm.Execute(aECmd, true);
            if ((Result != 0))
            {
                return Result;
            }
            firmwareNum = System.Text.Encoding.Default.GetString(aECmd.ReceivedData, 0, aECmd.ReceivedDataLength).Trim();
            return Result;
        }
        
        // Selector 6 of command 130, decoded the same way.
        public virtual int GetCommCardFPGAFirmwareNumber(ref string firmwareNum)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(130);
            aECmd.WriteByte(6);
            int Result = this.Comm.Execute(aECmd, true);
            if ((Result != 0))
            {
                return Result;
            }
            firmwareNum = System.Text.Encoding.Default.GetString(aECmd.ReceivedData, 0, aECmd.ReceivedDataLength).Trim();
            return Result;
        }
        
        // Selector 7 of command 130; the text goes to partNum instead of firmwareNum but is
        // decoded the same way.
        public virtual int GetDCControlMainFPGAPartNumber(ref string partNum)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(130);
            aECmd.WriteByte(7);
            int Result = this.Comm.Execute(aECmd, true);
            if ((Result != 0))
            {
                return Result;
            }
            partNum = System.Text.Encoding.Default.GetString(aECmd.ReceivedData, 0, aECmd.ReceivedDataLength).Trim();
            return Result;
        }
        
        // Selector 8 of command 130, decoded the same way.
        public virtual int GetDCControlBoostFPGAPartNumber(ref string partNum)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(130);
            aECmd.WriteByte(8);
            int Result = this.Comm.Execute(aECmd, true);
            if ((Result != 0))
            {
                return Result;
            }
            partNum = System.Text.Encoding.Default.GetString(aECmd.ReceivedData, 0, aECmd.ReceivedDataLength).Trim();
            return Result;
        }
        
        // Selector 9, the last of the command 130 readers here.
        public virtual int GetDCControlBuckFPGAPartNumber(ref string partNum)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(130);
            aECmd.WriteByte(9);
            int Result = this.Comm.Execute(aECmd, true);
            if ((Result != 0))
            {
                return Result;
            }
            partNum = System.Text.Encoding.Default.GetString(aECmd.ReceivedData, 0, aECmd.ReceivedDataLength).Trim();
            return Result;
        }
        
        // Command 132 with selector byte 0; the first two reply bytes become the phase offset
        // through BitConverter, which reads in the host's byte order. If ReceivedData holds fewer
        // than two bytes, BitConverter throws instead of the method returning a code.
        public virtual int GetCexPhaseOffset(ref ushort PhaseOffset)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(132);
            aECmd.WriteByte(0);
            int Result = this.Comm.Execute(aECmd, true);
            if ((Result != 0))
            {
                return Result;
            }
            PhaseOffset = System.BitConverter.ToUInt16(aECmd.ReceivedData, 0);
            return Result;
        }
        
        // Command 138 with selector 0 reads only the 32-bit timeout at offset 0; selector 1 in the
        // next method returns the same value plus three more words.
        public virtual int GetTuningTimeout(ref uint time)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(138);
            aECmd.WriteByte(0);
            int Result = this.Comm.Execute(aECmd, true);
            if ((Result != 0))
            {
                return Result;
            }
            time = System.BitConverter.ToUInt32(aECmd.ReceivedData, 0);
            return Result;
        }
        
        // Command 138 with selector 1 decodes four fields at fixed offsets: the timeout at 0 (4
        // bytes), the mode at 4, state-one gamma at 6 and state-zero gamma at 8, so the reply
        // needs at least 10 bytes. On a non-zero result all four ref values keep the caller's
        // values.
        public virtual int GetTuningTimeoutValues(ref uint time, ref ushort mode, ref ushort state1Gamma, ref ushort state0Gamma)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(138);
            aECmd.WriteByte(1);
            int Result = this.Comm.Execute(aECmd, true);
            if ((Result != 0))
            {
                return Result;
            }
            time = System.BitConverter.ToUInt32(aECmd.ReceivedData, 0);
            mode = System.BitConverter.ToUInt16(aECmd.ReceivedData, 4);
            state1Gamma = System.BitConverter.ToUInt16(aECmd.ReceivedData, 6);
            state0Gamma = System.BitConverter.ToUInt16(aECmd.ReceivedData, 8);
            return Result;
        }
        
        // C# requires an out parameter to be assigned on every path, so timer is set to 0 first;
        // callers therefore read 0, not an old value, when Execute fails.
        public virtual int GetWatchdogTimer(out ushort timer)
        {
            timer = 0;
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(139);
            aECmd.WriteByte(0);
            int Result = this.Comm.Execute(aECmd, true);
            if ((Result != 0))
            {
                return Result;
            }
            timer = System.BitConverter.ToUInt16(aECmd.ReceivedData, 0);
            return Result;
        }
        
        // Command 140 with no payload; time follows the same out pattern, 0 on failure and
        // otherwise the first two reply bytes.
        public virtual int GetAEBusTimeOut(out ushort time)
        {
            time = 0;
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(140);
            int Result = this.Comm.Execute(aECmd, true);
            if ((Result != 0))
            {
                return Result;
            }
            time = System.BitConverter.ToUInt16(aECmd.ReceivedData, 0);
            return Result;
        }
        
        // Command 144 with no payload; the first four reply bytes give the frequency. Because
        // frequency is ref, it keeps the caller's value on failure.
        public virtual int GetMinimumTuningFrequency(ref uint frequency)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(144);
            int Result = this.Comm.Execute(aECmd, true);
            if ((Result != 0))
            {
                return Result;
            }
            frequency = System.BitConverter.ToUInt32(aECmd.ReceivedData, 0);
            return Result;
        }
        
        // Command 145 uses the same layout as the minimum frequency read.
        public virtual int GetMaximumTuningFrequency(ref uint frequency)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(145);
            int Result = this.Comm.Execute(aECmd, true);
            if ((Result != 0))
            {
                return Result;
            }
            frequency = System.BitConverter.ToUInt32(aECmd.ReceivedData, 0);
            return Result;
        }
        
        // Command 146 with an empty payload; the overload below adds a state selector byte.
        public virtual int GetTuningStartFrequency(ref uint frequency)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(146);
            int Result = this.Comm.Execute(aECmd, true);
            if ((Result != 0))
            {
                return Result;
            }
            frequency = System.BitConverter.ToUInt32(aECmd.ReceivedData, 0);
            return Result;
        }
        
        // State 0 sends selector byte 2 and state 1 sends byte 1. Any other state writes no byte
        // at all, which makes the request identical to the parameterless overload; for example,
        // state 5 sends command 146 with an empty payload.
        public virtual int GetTuningStartFrequency(int state, ref uint frequency)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(146);
            if ((state == 0))
            {
                aECmd.WriteByte(2);
            }
            else
            {
                if ((state == 1))
                {
                    aECmd.WriteByte(1);
                }
            }
            int Result = this.Comm.Execute(aECmd, true);
            if ((Result != 0))
            {
                return Result;
            }
            frequency = System.BitConverter.ToUInt32(aECmd.ReceivedData, 0);
            return Result;
        }
        
        // Command 148 with selector byte 0; the state overload below sends this same byte for any
        // state other than 0 or 1.
        public virtual int GetFrequencyMode(ref ushort mode)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(148);
            aECmd.WriteByte(0);
            int Result = this.Comm.Execute(aECmd, true);
            if ((Result != 0))
            {
                return Result;
            }
            mode = System.BitConverter.ToUInt16(aECmd.ReceivedData, 0);
            return Result;
        }
        
        // Maps state 0 to byte 2, state 1 to byte 1 and any other value to byte 0, so state -1 or
        // 2 gives the same request as GetFrequencyMode(ref ushort). GetTuningStartFrequency
        // behaves differently and sends no byte for other states.
        public virtual int GetFrequencyMode(int state, ref ushort mode)
        {
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(148);
            if ((state == 0))
            {
                aECmd.WriteByte(2);
            }
            else
            {
                if ((state == 1))
                {
                    aECmd.WriteByte(1);
                }
                else
                {
                    aECmd.WriteByte(0);
                }
            }
            int Result = this.Comm.Execute(aECmd, true);
            if ((Result != 0))
            {
                return Result;
            }
            mode = System.BitConverter.ToUInt16(aECmd.ReceivedData, 0);
            return Result;
        }
        
        // Command 151 with no payload. All three out values are zeroed first, so a failed call
        // yields zeros. On success, mode, up and down come from reply offsets 0, 2 and 4, which
        // needs at least six bytes.
        public virtual int GetRampParameters(out ushort mode, out ushort up, out ushort down)
        {
            mode = 0;
            up = 0;
            down = 0;
            AECommLibrary.AEBusCmdData aECmd = new AECommLibrary.AEBusCmdData(151);
            int Result = this.Comm.Execute(aECmd, true);
            if ((Result != 0))
            {
                return Result;
            }
            mode = System.BitConverter.ToUInt16(aECmd.ReceivedData, 0);
            up = System.BitConverter.ToUInt16(aECmd.ReceivedData, 2);
            down = System.BitConverter.ToUInt16(aECmd.ReceivedData, 4);
            return Result;
        }
    }
}

#pragma warning restore 1591
