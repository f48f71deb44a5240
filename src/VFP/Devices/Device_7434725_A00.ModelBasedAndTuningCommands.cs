/*
 * Builds and sends device-specific AEBus command frames for one generator model, and decodes the
 * replies of its read queries. Every method creates a fresh AEBusCmdData, writes its payload in a
 * fixed byte order and hands it to Comm.Execute. The integer that Execute returns is passed back
 * to the caller unchanged. Most setters go through command 0x76, where the SubCommand picks the
 * feature and the first payload value picks which parameter of it is written. Getters fill their
 * ref or out arguments only when Execute returns zero, by reading fixed offsets of ReceivedData.
 * No state is kept between calls, so the methods can be called in any order.
 */
namespace VFP.Devices
{
    using AECommLibrary;
    using System;
    using System.Text;
    using VFP.Forms.AutoRun;
    using VFP.Forms.ConfigFileEditor;
    using VFP.Forms.Configuration;
    using VFP.Forms.Configuration.ArcManagement;
    using VFP.Forms.Configuration.CEX;
    using VFP.Forms.Configuration.ConfigFile;
    using VFP.Forms.Configuration.DualPulsing;
    using VFP.Forms.Configuration.Frequency;
    using VFP.Forms.Configuration.General;
    using VFP.Forms.Configuration.IMD;
    using VFP.Forms.Configuration.Limits;
    using VFP.Forms.Configuration.Network;
    using VFP.Forms.Configuration.PIN;
    using VFP.Forms.Configuration.Pulsing;
    using VFP.Forms.Configuration.RTC;
    using VFP.Forms.Configuration.ReflectedPower;
    using VFP.Forms.Configuration.ReflectionCoefficient;
    using VFP.Forms.Configuration.Recipe;
    using VFP.Forms.Configuration.SerialPort;
    using VFP.Forms.Configuration.SetpointRamping;
    using VFP.Forms.Configuration.SyncTech;
    using VFP.Forms.Configuration.UserCard;
    using VFP.Forms.Configuration.Watchdog;
    using VFP.Forms.DataLogging;
    using VFP.Forms.EEPROM;
    using VFP.Forms.EasyButton;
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
    using VFP.Forms.Technical.DCFaultLog;
    using VFP.Forms.Technical.DCSection;
    using VFP.Forms.Technical.DMA;
    using VFP.Forms.Technical.Fan;
    using VFP.Forms.Technical.LEDPanel;
    using VFP.Forms.Technical.MaskedFaults;
    using VFP.Forms.Technical.Measurement;
    using VFP.Forms.Technical.PIN;
    using VFP.Forms.Technical.PerformanceMonitor;
    using VFP.Forms.Technical.Pulsing;
    using VFP.Forms.Technical.SPIBusADCData;
    using VFP.Forms.Technical.Thermistor;
    using VFP.Forms.Technical.UserCard;
    using VFP.Forms.TuningLog;

    internal partial class Device_7434725_A00 : AEDevice, IMonitor, IConfigFile, 
        IPowerOnOff, IControlMode, IBasicViewStandard, IRegulationModeMultiLevelPulsing, 
        IRegulationMode, ISetpointDualLevelPulsing, ISetpoint, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, 
        IUnitInfo, IGeneratorReadings, IFaultsWarnings, IFenneRo, IProcessStatus, 
        IPowerReadoutSingleDualPulsing, IBasicViewDualPulsing, IInternalLoggingWithStatus, 
        IResetStatistics, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, 
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, 
        IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, IFrequencyBasicMemoryAndRampTime, 
        IFrequencyBasicAndMemoryMode, IIgnitionMode, IFrequencyStepMultiLevelPulsing, 
        IFrequencyStep, IFrequencyStepGain, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, 
        ISweepParametersMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionMultiLevelPulsing, 
        IContinuousSweep, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, 
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing, 
        IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsing, 
        IModelBasedMultiLevelPulsingAE, IPulsingMode, IPulsingParametersTenthsSimultaneousSend, 
        ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseWarningErrorThreshold, 
        IPulseWarningFaultStatus, IPulseMeasurementDelays, IMeasuredPulsingParameters, 
        IPulsingCapabilities, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, 
        IPulseModulation, IPulseBoost, IPowerLimitsCorrectionCoeff, IPowerLimits, INetwork, 
        IWatchdog, IIMDControl, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, 
        ISerialPort, IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, 
        IEditRecipe, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, 
        ICexControl, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, 
        IReflectedPowerTimer, IRealTimeClock, IDualPulsingParamConsolidated, IPINReadOnly, 
        IExtendedPINReadOnly, ISetpointChangeMaskTime, IUnlockedFaultLatchState, ISyncTech, 
        IReflectionCoefficient, IPINEdit, IExtendedPINEdit, IPerformanceMonitorStatistics, 
        IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, IFanAirFlow, ILEDPanel, 
        IACLine3Phase, IDCRailVoltage, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, 
        IOutputPhaseCalibrationValue, ILoopOperation, IDACSlider, IMotherboardOnboardADC, 
        IMainBoostADC, IUserCardADC, IBuckADC, IBuckADC25, IMeasurementData, IMeasurementCorrectionFactors, 
        IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditorDualPulsing, IDCSectionFPGA, 
        IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IMeasurementDelayTimeDualPulsing, 
        IDCFaultLog, IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInput, 
        IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, 
        IEEPROM, IEEPROMDigitalSignature, ILogging, ICustomerInternalDataLogging, ICommunicationLogging, 
        ILoggingEvent, IInternalLogging, IStatisticsDisplay, 
        IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ, ISmithChart, 
        ISweepLogWithPSync, ISweepLog, ITuningLogDualPulsing, ITuningLog, IDataLogging, 
        IDeviceConfig, IAutoRunDualPulsing, IAutoRun, IEasyButtonConfigFile, IEasyButton

    {
        #region Device specific commands

        // Sub Command 0x59
        public virtual int SetModelBasedDetuneAngle(int state, int angle)
        {
            // Create an AEBus command
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            // Sub-command 0x59 carries several model-based and gamma parameters. Each writer here
            // sends the same layout: one selector byte that names the parameter (3, 4, 10, 11 or
            // 12), then one port byte, then a 4-byte value.
            cmd.SubCommand = 0x59;
            
            // Write the data
            cmd.WriteByte(3);

            // Port
            if (state == 0)
            {
                // State 0
                cmd.WriteByte(2);
            }
            else
            {
                // State 1 or 2
                cmd.WriteByte(0);
            }

            // Written as a signed 4-byte int, so a negative detune angle keeps its sign. For
            // example, SetModelBasedDetuneAngle(0, -5) sends selector 3, port 2, then -5.
            cmd.WriteInt(angle);

            // The result of Execute is returned as is; this method does not read any reply data.
            return this.Comm.Execute(cmd, true);
        }

        // Sub Command 0x59
        public virtual int SetModelBasedInitialGammaThreshold(int state, uint threshold)
        {
            // Create an AEBus command
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            // Shares sub-command 0x59 with the detune angle setter; the selector byte 4 that
            // follows is what makes the device treat the value as the initial gamma threshold.
            cmd.SubCommand = 0x59;

            // Write the data
            cmd.WriteByte(4);

            // Port
            if (state == 0)
            {
                // State 0
                cmd.WriteByte(2);
            }
            else
            {
                // State 1 or 2
                cmd.WriteByte(0);
            }

            // Unlike the detune angle, the threshold goes out as an unsigned 4-byte value.
            cmd.WriteUInt(threshold);

            return this.Comm.Execute(cmd, true);
        }

        // Sub Command 0x59
        public virtual int SetGammaReferencePoint(int state, uint point)
        {
            // Create an AEBus command
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            // Selector byte 10 marks this frame as the gamma reference point. The port mapping
            // below is the same as in the other 0x59 writers: state 0 goes to port byte 2, and any
            // other state goes to port byte 0.
            cmd.SubCommand = 0x59;

            // Write the data
            cmd.WriteByte(10);

            
            // Port
            if (state == 0)
            {
                // State 0
                cmd.WriteByte(2);
            }
            else
            {
                // State 1 or 2
                cmd.WriteByte(0);
            }
            // Example: SetGammaReferencePoint(1, 500) sends the bytes 10, 0 and then the unsigned
            // value 500.
            cmd.WriteUInt(point);

            return this.Comm.Execute(cmd, true);
        }

        // Sub Command 0x59
        public virtual int SetGammaReferenceReal(int state, int reference)
        {
            // Create an AEBus command
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            // Selector 11 carries the real part of the gamma reference. Selector 12, in the next
            // method, carries the imaginary part, so setting a full reference takes two separate
            // Execute calls.
            cmd.SubCommand = 0x59;

            // Write the data
            cmd.WriteByte(11);
            
            // Port
            if (state == 0)
            {
                // State 0
                cmd.WriteByte(2);
            }
            else
            {
                // State 1 or 2
                cmd.WriteByte(0);
            }
            // The real part is signed, so references on either side of the axis can be sent.
            cmd.WriteInt(reference);

            return this.Comm.Execute(cmd, true);
        }

        // Sub Command 0x59
        public virtual int SetGammaReferenceImaginary(int state, int reference)
        {
            // Create an AEBus command
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            // Selector 12 holds the imaginary part of the gamma reference. It uses the same port
            // byte mapping and signed 4-byte value as selector 11.
            cmd.SubCommand = 0x59;

            // Write the data
            cmd.WriteByte(12);

            
            // Port
            if (state == 0)
            {
                // State 0
                cmd.WriteByte(2);
            }
            else
            {
                // State 1 or 2
                cmd.WriteByte(0);
            }
            // Signed 4-byte imaginary component, written after the port byte.
            cmd.WriteInt(reference);

            return this.Comm.Execute(cmd, true);
        }

        // Sub Command 0x5D
        public virtual int SetFixedFrequencyRampTime(ushort time)
        {
            // Create an AEBus command
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            // This overload takes no state, yet it writes the same 2-byte state word 1 that the
            // two-argument overload writes for any nonzero state. Calling it is therefore the same
            // as calling SetFixedFrequencyRampTime with state 1.
            cmd.SubCommand = 0x5D;

            // Write the data
            cmd.WriteShort(1);
            // The ramp time follows the 2-byte state word as an unsigned 16-bit value.
            cmd.WriteUShort(time);

            return this.Comm.Execute(cmd, true);
        }

        // Sub Command 0x5D
        public virtual int SetFixedFrequencyRampTime(int state, ushort time)
        {
            // Create an AEBus command
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            // In this sub-command the state goes out as a 2-byte word rather than a single byte: 0
            // for state 0, and 1 for every other state value.
            cmd.SubCommand = 0x5D;

            // State Number
            // 0 -State 0
            // 1 -State 1
            if (state == 0)
            {
                // State 0
                // Write the data
                cmd.WriteShort(0);
            }
            else
            {
                // State 1 or 2
                cmd.WriteShort(1);
            }
            // Example: SetFixedFrequencyRampTime(2, 100) sends the word 1 and then 100, exactly as
            // state 1 would.
            cmd.WriteUShort(time);

            return this.Comm.Execute(cmd, true);
        }

        // Sub Command 0x5E
        public virtual int SetFrequencyTuningMaskTime(int state, ushort maskTime)
        {
            // Create an AEBus command
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            // Sub-command 0x5E uses the same 2-byte state word mapping as the ramp time: state 0
            // maps to 0, anything else maps to 1.
            cmd.SubCommand = 0x5E;

            // State Number
            // 0 -State 0
            // 1 -State 1
            if (state == 0)
            {
                // State 0
                // Write the data
                cmd.WriteShort(0);
            }
            else
            {
                // State 1 or 2
                cmd.WriteShort(1);
            }
            // The mask time is sent as an unsigned 16-bit word after the state word.
            cmd.WriteUShort(maskTime);

            return this.Comm.Execute(cmd, true);
        }

        // Sub Command 0x6F
        public virtual int SetConfigurableIgnitionParameters(int state, ushort stepDirection, ushort detectionThreshold, uint stepSize, uint startFrequency)
        {
            // Create an AEBus command
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            // Sub-command 0x6F sends all ignition parameters in one frame, so the device receives
            // them together rather than one at a time.
            cmd.SubCommand = 0x6F;
            // State Number
            // 0 -State 0
            // 1 -State 1
            if (state == 0)
            {
                // State 0 is encoded as the word 0.
                cmd.WriteShort(0);
            }
            else
            {
                // States 1 and above all collapse to the word 1.
                cmd.WriteShort(1);
            }

            // The payload order after the state word is fixed: direction (2 bytes), detection
            // threshold (2 bytes), step size (4 bytes), start frequency (4 bytes). The full frame
            // is 14 bytes, and changing this order changes the meaning on the device.
            cmd.WriteUShort(stepDirection);
            cmd.WriteUShort(detectionThreshold);
            cmd.WriteUInt(stepSize);
            cmd.WriteUInt(startFrequency);

            // Execute returns a single status for the whole frame, so the four values succeed or
            // fail together.
            return this.Comm.Execute(cmd, true);
        }

        // Sub Command 0x72
        public virtual int SetPulsingModulationFrequency(uint frequency)
        {
            // Sub-command 0x72 takes a 2-byte selector: 1 sets the modulation frequency and 2 sets
            // the duty cycle. The value that follows has a different width for each selector.
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            // Command
            cmd.SubCommand = 0x72;

            // Selector 1 is followed by a 4-byte frequency, so the payload is 6 bytes long.
            cmd.WriteUShort(1);
            cmd.WriteUInt(frequency);

            return Comm.Execute(cmd, true);
        }

        // Sub Command 0x72
        public virtual int SetPulsingModulationDutyCycle(ushort dutyCycle)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            // Command
            cmd.SubCommand = 0x72;

            // Selector 2 is followed by only a 2-byte duty cycle, so the payload is 4 bytes long.
            cmd.WriteUShort(2);
            cmd.WriteUShort(dutyCycle);

            return Comm.Execute(cmd, true);
        }

        // Sub Command 0x75
        public virtual int SetSetpointChangeMaskTime(ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            // Command
            cmd.SubCommand = 0x75;

            // Selector 1 of sub-command 0x75, followed by the mask time as an unsigned 16-bit
            // word.
            cmd.WriteUShort(1);
            cmd.WriteUShort(time);

            return Comm.Execute(cmd, true);
        }

        // Sub Command 0x78
        public int SetInternalDataLoggingCaptureModeCustomer(uint mode)
        {
            // Sub-command 0x78 uses a 2-byte selector followed by a 4-byte value. Selector 0 is
            // the capture mode, 1 is the time base and 2 is the reset.
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            // Command
            cmd.SubCommand = 0x78;

            // Selector 0 marks the value as the capture mode.
            cmd.WriteUShort(0);
            cmd.WriteUInt(mode);

            return Comm.Execute(cmd, true);
        }

        // Sub Command 0x78
        public int SetInternalDataLoggingTimeBaseCustomer(uint timeBase)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            // Command
            cmd.SubCommand = 0x78;

            // Selector 1 marks the value as the time base.
            cmd.WriteUShort(1);
            cmd.WriteUInt(timeBase);

            return Comm.Execute(cmd, true);
        }

        // Sub Command 0x78
        public int ResetInternalDataLogCustomer()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            // Command
            cmd.SubCommand = 0x78;

            // The reset still appends a 4-byte zero, so its frame keeps the same
            // selector-plus-uint shape as the other 0x78 frames.
            cmd.WriteUShort(2);
            cmd.WriteUInt(0);

            return Comm.Execute(cmd, true);
        }
        // Sub Command 0x7B
        public int ResetFaultLog()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            // Command
            cmd.SubCommand = 0x7B;

            // The fault log reset sends just the 2-byte word 0 and no value after it.
            cmd.WriteUShort(0);

            return Comm.Execute(cmd, true);
        }

        // Sub Command 0x7F
        public virtual int SetPulseFrequencyDutyCycleCombo(uint frequency, ushort duty)
        {
            // Unlike the Tenths variant, this frame has no selector word: the frequency comes
            // first, then the duty cycle, for 6 bytes in total.
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            // Command
            cmd.SubCommand = 0x7F;

            // Write the data
            cmd.WriteUInt(frequency);
            cmd.WriteUShort(duty);

            return Comm.Execute(cmd, true);
        }

        // Sub Command 0x7F
        public virtual int SetPulseFrequencyDutyCycleTenthsCombo(uint frequency, ushort duty)
        {
            // Same sub-command as the plain combo, but it starts with the selector word 2, which
            // makes the payload 8 bytes: selector, 4-byte frequency, 2-byte duty.
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            // Command
            cmd.SubCommand = 0x7F;

            // The leading selector 2 is the only thing that tells this frame apart from
            // SetPulseFrequencyDutyCycleCombo.
            cmd.WriteUShort(2);
            cmd.WriteUInt(frequency);
            cmd.WriteUShort(duty);

            return Comm.Execute(cmd, true);
        }

        // Sub Command 0x88
        public virtual int SetStateFastIgnitionMode(int state, ushort mode)
        {
            // Create an AEBus command
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            // The state here is a 2-byte unsigned word: state 0 maps to 0, and any other value
            // maps to 1.
            cmd.SubCommand = 0x88;

            // State Number
            // 0 -State 0
            // 1 -State 1
            if (state == 0)
            {
                // State 0
                // Write the data
                cmd.WriteUShort(0);
            }
            else
            {
                // State 1
                // Write the data
                cmd.WriteUShort(1);
            }
            // The mode word follows the state word, giving a 4-byte payload.
            cmd.WriteUShort(mode);

            return Comm.Execute(cmd, true);
        }

        // Sub-Command 0x8A
        public virtual int SetContinuousSweepEnabled(ushort enabled)
        {
            // Create an AEBus command
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            // Sub-command 0x8A takes no selector; the whole payload is the 2-byte enable word.
            cmd.SubCommand = 0x8A;

            // The caller's value is sent exactly as given, so any nonzero value is passed through
            // as is rather than being reduced to 1.
            cmd.WriteUShort(enabled);

            return Comm.Execute(cmd, true);
        }

        #endregion

        #region Device specific methods

        // Execute the clear faults command
        public virtual int ClearFaults()
        {
            // Create an AEBus command
            AEBusCmdData cmd = new AEBusCmdData(0x77);
            // Command 0x77 is sent with an empty payload. The call returns only the status from
            // Execute.
            return Comm.Execute(cmd, true);
        }

        // The index is sent as a 2-byte word on command 0x7E; which statistic it selects is
        // decided by the device.
        public virtual int ResetStatistics(ushort index)
        {
            // Create an AEBus command
            AEBusCmdData cmd = new AEBusCmdData(0x7E);

            // Write the data
            cmd.WriteUShort(index);

            return Comm.Execute(cmd, true);
        }

        // Command 0x82 is a family of info queries. The single selector byte (3 through 9, then
        // 0x0F through 0x12) picks which identification string the device sends back.
        public virtual int GetColdFireBootloaderFirmwareNumber(ref String firmwareNum)
        {
            int retVal;

            // Create an AEBus command
            AEBusCmdData cmd = new AEBusCmdData(0x82);
            // Selector 3 is used for this query.
            cmd.WriteByte(3);

            retVal = Comm.Execute(cmd, true);

            // The caller's string is replaced only on success; on any nonzero status it keeps
            // whatever it held before the call.
            if (retVal == 0)
            {
                // Only the first ReceivedDataLength bytes are decoded, using the platform default
                // encoding. Trim then removes leading and trailing whitespace padding.
                firmwareNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            }

            return retVal;
        }

        public virtual int GetCommCardAppFirmwareNumber(ref String firmwareNum)
        {
            int retVal;

            // Create an AEBus command
            AEBusCmdData cmd = new AEBusCmdData(0x82);
            // Selector 4. The decoding is the same as in the other 0x82 string queries.
            cmd.WriteByte(4);

            retVal = Comm.Execute(cmd, true);

            if (retVal == 0)
            {
                firmwareNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            }

            return retVal;
        }

        public virtual int GetCommCardBootloaderFirmwareNumber(ref String firmwareNum)
        {
            int retVal;

            // Create an AEBus command
            AEBusCmdData cmd = new AEBusCmdData(0x82);
            // Selector 5 of command 0x82.
            cmd.WriteByte(5);

            retVal = Comm.Execute(cmd, true);

            if (retVal == 0)
            {
                firmwareNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            }

            return retVal;
        }

        public virtual int GetCommCardFPGAFirmwareNumber(ref String firmwareNum)
        {
            int retVal;

            // Create an AEBus command
            AEBusCmdData cmd = new AEBusCmdData(0x82);
            // Selector 6 of command 0x82.
            cmd.WriteByte(6);

            retVal = Comm.Execute(cmd, true);

            if (retVal == 0)
            {
                firmwareNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            }

            return retVal;
        }

        public virtual int GetDCControlMainFPGAPartNumber(ref String partNum)
        {
            int retVal;

            // Create an AEBus command
            AEBusCmdData cmd = new AEBusCmdData(0x82);
            // Selector 7. The reply is decoded and trimmed into partNum in the same way as the
            // firmware strings.
            cmd.WriteByte(7);

            retVal = Comm.Execute(cmd, true);

            if (retVal == 0)
            {
                partNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            }

            return retVal;
        }

        public virtual int GetDCControlBoostFPGAPartNumber(ref String partNum)
        {
            int retVal;

            // Create an AEBus command
            AEBusCmdData cmd = new AEBusCmdData(0x82);
            // Selector 8 of command 0x82.
            cmd.WriteByte(8);

            retVal = Comm.Execute(cmd, true);

            if (retVal == 0)
            {
                partNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            }

            return retVal;
        }

        public virtual int GetDCControlBuckFPGAPartNumber(ref String partNum)
        {
            int retVal;

            // Create an AEBus command
            AEBusCmdData cmd = new AEBusCmdData(0x82);
            // Selector 9 of command 0x82.
            cmd.WriteByte(9);

            retVal = Comm.Execute(cmd, true);

            if (retVal == 0)
            {
                partNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            }

            return retVal;
        }

        public virtual int GetConfigFile1PartNumber(ref String partNum)
        {
            int retVal;

            // Create an AEBus command
            AEBusCmdData cmd = new AEBusCmdData(0x82);
            // Selectors jump from 9 to 0x0F here; the two config-file part numbers use 0x0F and
            // 0x10.
            cmd.WriteByte(0x0F);

            retVal = Comm.Execute(cmd, true);

            if (retVal == 0)
            {
                partNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            }

            return retVal;
        }

        public virtual int GetConfigFile2PartNumber(ref String partNum)
        {
            int retVal;

            // Create an AEBus command
            AEBusCmdData cmd = new AEBusCmdData(0x82);
            // Selector 0x10 of command 0x82.
            cmd.WriteByte(0x10);

            retVal = Comm.Execute(cmd, true);

            if (retVal == 0)
            {
                partNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            }

            return retVal;
        }

        public virtual int GetComCardConfig1PartNum(ref String partNum)
        {
            int retVal;

            // Create an AEBus command
            AEBusCmdData cmd = new AEBusCmdData(0x82);
            // Selector 0x11 of command 0x82.
            cmd.WriteByte(0x11);

            retVal = Comm.Execute(cmd, true);

            if (retVal == 0)
            {
                partNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            }

            return retVal;
        }

        public virtual int GetComCardConfig2FirmwareNum(ref String partNum)
        {
            int retVal;

            // Create an AEBus command
            AEBusCmdData cmd = new AEBusCmdData(0x82);
            // Selector 0x12. The result goes into a parameter named partNum even though the method
            // name says firmware number.
            cmd.WriteByte(0x12);

            retVal = Comm.Execute(cmd, true);

            if (retVal == 0)
            {
                partNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            }

            return retVal;
        }

        // Sub-command 131 (0x83) takes no selector; the magnitude and the angle are sent as two
        // 4-byte floats, in that order.
        public virtual int SetReflectionCoefficient(float gammaMagnitude, float gammaAngle)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            // Command
            cmd.SubCommand = 131;

            // The magnitude must come before the angle; swapping the two writes would swap their
            // meaning on the device.
            cmd.WriteFloat(gammaMagnitude);
            cmd.WriteFloat(gammaAngle);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetSyncTechAutoDataEnabled(bool enabled)
        {
            // Sub-command 0x012E groups the SyncTech settings, and a 2-byte selector picks one: 1
            // is auto-data enable, 2 is the address and 3 is cable termination.
            AEBusCmdData cmd = new AEBusCmdData(0x76);

            // Command
            cmd.SubCommand = 0x012E;

            // Write the data selector
            cmd.WriteUShort(1);

            // Write the data
            cmd.WriteUShort(System.Convert.ToUInt16(enabled));

            // Convert.ToUInt16 turns true into 1 and false into 0 before the word is sent.
            return Comm.Execute(cmd, true);
        }

        public virtual int SetSyncTechAutoDataAddress(ushort address)
        {
            // Selector 2 of sub-command 0x012E, followed by the 2-byte address.
            AEBusCmdData cmd = new AEBusCmdData(0x76);

            // Command
            cmd.SubCommand = 0x012E;

            // Write the data selector
            cmd.WriteUShort(2);

            // Write the data
            cmd.WriteUShort(address);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetSyncTechCableTermination(bool on)
        {
            // Selector 3; the bool is sent as a 0 or 1 word, the same way as for auto-data enable.
            AEBusCmdData cmd = new AEBusCmdData(0x76);

            // Command
            cmd.SubCommand = 0x012E;

            // Write the data selector
            cmd.WriteUShort(3);

            // Write the data
            cmd.WriteUShort(System.Convert.ToUInt16(on));

            return Comm.Execute(cmd, true);
        }

        public virtual int GetCexPhaseOffset(ref ushort PhaseOffset)
        {
            int retVal;
            // Command 0x84 with selector byte 0 asks for the phase offset.
            AEBusCmdData cmd = new AEBusCmdData(0x84);

            // Write the data selector
            cmd.WriteByte(0);
            retVal = Comm.Execute(cmd, true);

            if (retVal == 0)
            {
                // The first two reply bytes are read as a 16-bit value in the host byte order that
                // BitConverter uses.
                PhaseOffset = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return retVal;
        }

        public virtual int GetTuningTimeout(ref uint time)
        {
            int retVal;
            // Command 138 (0x8A) is shared by both tuning timeout getters. Selector byte 0 returns
            // the time alone, and selector 1 returns the time together with the mode and the gamma
            // values.
            AEBusCmdData cmd = new AEBusCmdData(138);
            cmd.WriteByte(0);
            retVal = Comm.Execute(cmd, true);

            if (retVal == 0)
            {
                // A 4-byte time at offset 0. BitConverter throws if fewer than four bytes came
                // back.
                time = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            }

            return retVal;
        }

        public virtual int GetTuningTimeoutValues(ref uint time, ref ushort mode, ref ushort state1Gamma, ref ushort state0Gamma)
        {
            int retVal;
            // Selector byte 1 asks for the extended reply.
            AEBusCmdData cmd = new AEBusCmdData(138);
            cmd.WriteByte(1);
            retVal = Comm.Execute(cmd, true);

            if (retVal == 0)
            {
                // The reply layout is: bytes 0 to 3 hold the time, 4 to 5 the mode, 6 to 7 the
                // state 1 gamma and 8 to 9 the state 0 gamma. State 1 comes before state 0, and at
                // least 10 bytes are needed.
                time = BitConverter.ToUInt32(cmd.ReceivedData, 0);
                mode = BitConverter.ToUInt16(cmd.ReceivedData, 4);
                state1Gamma = BitConverter.ToUInt16(cmd.ReceivedData, 6);
                state0Gamma = BitConverter.ToUInt16(cmd.ReceivedData, 8);
            }

            return retVal;
        }

        public virtual int GetWatchdogTimer(out ushort timer)
        {
            // The out parameters are zeroed first, so a failed call reports 0 rather than an
            // unassigned value.
            timer = 0;
            int retVal;

            // Command 139 (0x8B) with selector byte 0 asks for the watchdog timer.
            AEBusCmdData cmd = new AEBusCmdData(139);
            cmd.WriteByte(0);
            retVal = Comm.Execute(cmd, true);

            if (retVal == 0)
            {
                timer = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return retVal;
        }

        public virtual int GetAEBusTimeOut(out ushort time)
        {
            time = 0;
            int retVal;

            // Command 0x8C is sent with no payload.
            AEBusCmdData cmd = new AEBusCmdData(0x8C);
            retVal = Comm.Execute(cmd, true);

            if (retVal == 0)
            {
                time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return retVal;
        }

        public virtual int GetMinimumTuningFrequency(ref uint frequency)
        {
            int retVal;

            // Commands 0x90, 0x91 and 0x92 are consecutive and send no payload. Each returns a
            // 4-byte frequency at offset 0.
            AEBusCmdData cmd = new AEBusCmdData(0x90);
            retVal = Comm.Execute(cmd, true);

            if (retVal == 0)
            {
                frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            }

            return retVal;
        }

        public virtual int GetMaximumTuningFrequency(ref uint frequency)
        {
            int retVal;

            // Command 0x91 reads the upper tuning bound in the same way 0x90 reads the lower one.
            AEBusCmdData cmd = new AEBusCmdData(0x91);
            retVal = Comm.Execute(cmd, true);

            if (retVal == 0)
            {
                frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            }

            return retVal;
        }

        public virtual int GetTuningStartFrequency(ref uint frequency)
        {
            int retVal;

            // Without a state argument no selector byte is written. The state overload below adds
            // one to the same command.
            AEBusCmdData cmd = new AEBusCmdData(0x92);
            retVal = Comm.Execute(cmd, true);

            if (retVal == 0)
            {
                frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            }

            return retVal;
        }

        public virtual int GetTuningStartFrequency(int state, ref uint frequency)
        {
            int retVal;

            // The state selector maps 0 (wanted) to the byte 2 and 1 (state 0) to the byte 1.
            AEBusCmdData cmd = new AEBusCmdData(0x92);

            // State
            // 0 - Wanted
            // 1 - State 0
            // 2 - State 1
            if (state == 0)
            {
                // Wanted
                cmd.WriteByte(2);
            }
            else if (state == 1)
            {
                // State 0
                cmd.WriteByte(1);
            }

            // For a state other than 0 or 1 no byte is written, so the frame matches the one sent
            // by the no-argument overload.
            retVal = Comm.Execute(cmd, true);

            if (retVal == 0)
            {
                frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            }

            return retVal;
        }

        public virtual int GetFrequencyMode(ref ushort mode)
        {
            int retVal;

            // 0x92 + 2 evaluates to command 0x94.
            AEBusCmdData cmd = new AEBusCmdData(0x92 + 2);

            // Write the data
            cmd.WriteByte(0);

            retVal = Comm.Execute(cmd, true);

            if (retVal == 0)
            {
                mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return retVal;
        }

        // Same command 0x94, but here the selector byte is chosen from the state.
        public virtual int GetFrequencyMode(int state, ref ushort mode)
        {
            int retVal;

            // The mapping is state 0 (wanted) to byte 2, state 1 (state 0) to byte 1, and any
            // other value (state 1) to byte 0. The no-state overload also sends 0, so it reads the
            // same thing as state 2.
            AEBusCmdData cmd = new AEBusCmdData(0x92 + 2);

            // State
            // 0 - Wanted
            // 1 - State 0
            // 2 - State 1
            if (state == 0)
            {
                // Wanted
                cmd.WriteByte(2);
            }
            else if (state == 1)
            {
                // State 0
                cmd.WriteByte(1);
            }
            else
            {
                // State 1
                cmd.WriteByte(0);
            }

            // Only the first two reply bytes are read as the mode.
            retVal = Comm.Execute(cmd, true);

            if (retVal == 0)
            {
                mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return retVal;
        }

        public virtual int GetRampParameters(out ushort mode, out ushort up, out ushort down)
        {
            // All three outputs are zeroed up front, so a failed call reports zeros.
            mode = 0;
            up = 0;
            down = 0;
            int retVal;

            // Command 0x97 with no payload; the reply holds three consecutive 16-bit words: mode,
            // up and down.
            AEBusCmdData cmd = new AEBusCmdData(0x97);

            retVal = Comm.Execute(cmd, true);

            if (retVal == 0)
            {
                mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
                up = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                down = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            }

            return retVal;
        }

        public virtual int GetRampParameters(int state, out ushort mode, out ushort up, out ushort down)
        {
            mode = 0;
            up = 0;
            down = 0;
            int retVal;

            // The same command 151 (0x97), now with a 2-byte selector: state 0 sends 4, and any
            // other state sends 1.
            AEBusCmdData cmd = new AEBusCmdData(151);

            // Port
            if (state == 0)
            {
                cmd.WriteUShort(4);
            }
            else
            {
                cmd.WriteUShort(1);
            }

            retVal = Comm.Execute(cmd, true);

            if (retVal == 0)
            {
                // With a selector sent, the reply is read from offset 2, so the first two bytes
                // are skipped. Mode is at 2 to 3, up at 4 to 5 and down at 6 to 7, which means at
                // least 8 bytes are needed.
                mode = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                up = BitConverter.ToUInt16(cmd.ReceivedData, 4);
                down = BitConverter.ToUInt16(cmd.ReceivedData, 6);
            }

            return retVal;
        }

        public virtual int GetRampMemoryMode(out ushort mode)
        {
            mode = 0;
            int retVal;

            // Selector 2 on command 151 asks for the ramping memory mode.
            AEBusCmdData cmd = new AEBusCmdData(151);

            // Get Ramping Memory Mode
            cmd.WriteUShort(2);

            retVal = Comm.Execute(cmd, true);

            if (retVal == 0)
            {
                // As in the state overload of GetRampParameters, the value is read at offset 2 and
                // the first word is skipped.
                mode = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            }

            return retVal;
        }

        public virtual int GetRetuningThreshold(ref uint threshold)
        {
            int retVal;

            // Command 0x9E with no selector; a 4-byte threshold comes back at offset 0.
            AEBusCmdData cmd = new AEBusCmdData(0x9E);
            retVal = Comm.Execute(cmd, true);

            if (retVal == 0)
            {
                threshold = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            }

            return retVal;
        }

        public virtual int GetRetuningThreshold(int state, ref uint threshold)
        {
            int retVal;

            // The state selector for 0x9E maps state 0 to byte 2, state 1 to byte 1 and any other
            // state to byte 3.
            AEBusCmdData cmd = new AEBusCmdData(0x9E);

            // State
            // 0 - Wanted
            // 1 - State 0
            // 2 - State 1
            if (state == 0)
            {
                // Wanted
                cmd.WriteByte(2);
            }
            else if (state == 1)
            {
                // State 0
                cmd.WriteByte(1);
            }
            else
            {
                // State 1
                cmd.WriteByte(3);
            }

            // Unlike the no-state overload, this frame always carries one selector byte, whatever
            // the state.
            retVal = Comm.Execute(cmd, true);

            if (retVal == 0)
            {
                threshold = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            }

            return retVal;
        }

        public virtual int GetTuneTime(ref uint time)
        {
            int retVal;

            // Command 0x9F with no payload; the 4-byte tune time at offset 0 is copied into time
            // only on success.
            AEBusCmdData cmd = new AEBusCmdData(0x9F);
            retVal = Comm.Execute(cmd, true);

            if (retVal == 0)
            {
                time = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            }

            return retVal;
        }

        #endregion
    }
}
