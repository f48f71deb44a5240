namespace VFP.Devices
{
    using System;
    using System.Timers;
    using System.Windows.Forms;
    using AECommLibrary;
    using VFP.Properties;
    using VFP.Forms;
    using VFP.Forms.Main;
    using VFP.Forms.Main.Input;
    using VFP.Forms.Main.Info;
    using VFP.Forms.Main.Readout;
    using VFP.Forms.AutoRun;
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
    using VFP.Forms.Configuration.Recipe;
    using VFP.Forms.Configuration.RTC;
    using VFP.Forms.Configuration.SerialPort;
    using VFP.Forms.Configuration.SetpointRamping;
    using VFP.Forms.Configuration.SyncTech;
    using VFP.Forms.Configuration.UserCard;
    using VFP.Forms.Configuration.Watchdog;
    using VFP.Forms.ConfigFileEditor;
    using VFP.Forms.DataLogging;
    using VFP.Forms.EasyButton;
    using VFP.Forms.EEPROM;
    using VFP.Forms.FastDAQ;
    using VFP.Forms.Logging;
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
    using VFP.Forms.Technical.Measurement;
    using VFP.Forms.Technical.MaskedFaults;
    using VFP.Forms.Technical.PerformanceMonitor;
    using VFP.Forms.Technical.PIN;
    using VFP.Forms.Technical.SPIBusADCData;
    using VFP.Forms.Technical.Thermistor;
    using VFP.Forms.Technical.UserCard;
    using VFP.Forms.TuningLog;

    internal partial class Device_7434730_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutDualPulsingDeliveredOnly, 
        IOutputVoltageCurrentDualPulsingControl, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, 
        IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, 
        IBasicViewDualPulsing, IBasicViewStandard, 
        ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits,
        ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode,
        IRealTimeClock, 
        IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, 
        IArcConfiguration, IArcStatus,
        ICexControl, 
        IIMDControl, 
        IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, 
        IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays, IPulsingCapabilities, 
        IMeasuredPulsingParameters, 
        IPulseWarningErrorThreshold, IPulseWarningFaultStatus, 
        IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing,
        IFastIgnitionTuningStepBounds, IFastIgnitionTuning, 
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
        IFrequencyStep, IFrequencyStepGain, 
        IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, 
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersFreqStepDirectionMultiLevelPulsing,
        IFrequencySkip, 
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing,
        IModelBasedMultiLevelPulsingDetuneTenths,
        IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingAE,
        IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, 
        IDualPulsingParamConsolidated,
        ISetpointChangeMaskTime, IUnlockedFaultLatchState, 
        IDeviceConfig,
        ISyncTech,
        ISmithChart, 
        ILogging, 
        IMonitor, 
        IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, IStatisticsParametersDualPulsingAcquisitionPercentMode, 
        IFastDAQ, 
        IPINEdit, ILoopOperation, IDACSlider, 
        IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC,
        IMeasurementData, IMeasurementCorrectionFactors, 
        IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
        IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor,
        IRegisterEditorDualPulsing,
        IDCSectionFPGA,
        IMaskedFaultsNVSetState, IMaskedFaultsNV, 
        IPerformanceMonitorStatistics, 
        IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, 
        ILEDPanel, 
        IACLine3Phase, IDCVoltageCurrent, 
        IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
        IDCFaultLog,
        IEEPROMDigitalSignature,
        IEEPROM, 
        ITuningLogDualPulsing,
        ITuningLog,
        ISweepLog,
        IResetStatistics,
        IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging,
        IConfigFile,
        IEasyButtonConfigFile, IEasyButton,
        IAutoRunDualPulsing, IAutoRun
    {
        #region Special command implementation

        /// <summary>
        /// Device specific special command to set the ramp memory mode.
        /// Command 31 Sub-Command 2.
        /// </summary>
        public virtual int SetRampMemoryMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x1F);
            cmd.WriteUShort((UInt16)2);
            // The first word selects sub-command 2, followed by the mode and two zero words. The
            // packet length stays fixed no matter which mode is sent.
            cmd.WriteUShort((UInt16)mode); // Disabled = 0, High Precision = 1
            cmd.WriteUShort((UInt16)0); // Dummy.
            cmd.WriteUShort((UInt16)0); // Reserved
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to set the ramp configuration mode.
        /// Command 31 Sub-Command 5.
        /// </summary>
        public virtual int SetRampingConfigurationMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x1F);
            cmd.WriteUShort((UInt16)5);
            // This packet has the same layout as the ramp memory mode command. Only the
            // sub-command word differs.
            cmd.WriteUShort((UInt16)mode); // Power = 0, Frequency = 1
            cmd.WriteUShort((UInt16)0); // Dummy.
            cmd.WriteUShort((UInt16)0); // Reserved
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device specific special command to set the CEX phase offset.
        /// Command 32
        /// </summary>
        public virtual int SetCexPhaseOffset(UInt16 PhaseOffset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x20);
            // A zero pad byte comes before the 16-bit offset in the payload.
            cmd.WriteByte(0x00); // Dummy.
            cmd.WriteUShort(PhaseOffset);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to write to the arc control configuration parameter 'Arc Suppression Time'.
        /// Command 36 Sub-Command 0.
        /// </summary>
        public virtual int SetArcSuppressionTime(UInt16 time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);
            // Every command 36 setter sends a sub-command byte followed by one 16-bit value.
            cmd.WriteByte(0); // Sub-Command
            cmd.WriteUShort((UInt16)time);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to write to the arc control configuration parameter 'Arc Initial Delay Time'.
        /// Command 36 Sub-Command 1.
        /// </summary>
        public virtual int SetArcInitialDelayTime(UInt16 time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);
            cmd.WriteByte(1); // Sub-Command
            cmd.WriteUShort((UInt16)time);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to write to the arc control configuration parameter 'Arc Setpoint Delay Time'.
        /// Command 36 Sub-Command 2.
        /// </summary>
        public virtual int SetArcSetpointDelayTime(UInt16 time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);
            cmd.WriteByte(2); // Sub-Command
            cmd.WriteUShort((UInt16)time);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to write to the arc control configuration parameter 'Arc Number Of Attempts'.
        /// Command 36 Sub-Command 3.
        /// </summary>
        public virtual int SetArcNumberOfAttempts(UInt16 attempts)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);
            cmd.WriteByte(3); // Sub-Command
            cmd.WriteUShort((UInt16)attempts);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to write to the arc control configuration parameter 'Arc Source Of Reflected Power Processing Detection'.
        /// Command 36 Sub-Command 4.
        /// </summary>
        public virtual int SetArcReflectedPowerDetectionMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);
            cmd.WriteByte(4); // Sub-Command
            cmd.WriteUShort((UInt16)mode); // RF = 0, Analog = 1
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to write to the arc control configuration parameter 'Arc External Input Mode'.
        /// Command 36 Sub-Command 5.
        /// </summary>
        public virtual int SetArcExternalInputMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);
            cmd.WriteByte(5); // Sub-Command
            cmd.WriteUShort((UInt16)mode); // RF = 0, Normal = 1
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to write to the arc control configuration parameter 'Arc RF Power Latch State'.
        /// Command 36 Sub-Command 6.
        /// </summary>
        public virtual int SetArcRFPowerLatchState(UInt16 state)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);
            cmd.WriteByte(6); // Sub-Command
            cmd.WriteUShort((UInt16)state); // State
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to write to the arc control configuration parameter 'Arc Output Signal Control'.
        /// Command 36 Sub-Command 7.
        /// </summary>
        public virtual int SetArcOutputSignalControl(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);
            cmd.WriteByte(7); // Sub-Command
            cmd.WriteUShort((UInt16)mode); // Ignore Arcs = 0, w/ Suppression = 1, w/o Suppression = 2
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to write to the arc control configuration parameter 'Arc Reflection Coefficient Window'.
        /// Command 36 Sub-Command 8.
        /// </summary>
        public virtual int SetArcReflectionCoefficientWindow(UInt16 window)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);
            cmd.WriteByte(8); // Sub-Command
            cmd.WriteUShort((UInt16)window);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to write to the arc control configuration parameter 'Reset Cumulative Arc Events'.
        /// Command 36 Sub-Command 9.
        /// </summary>
        public virtual int ResetCumulativeArcEvents()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);
            cmd.WriteByte(9); // Sub-Command
            // The reset carries no value, but the zero word keeps the packet the same length as
            // the other command 36 setters.
            cmd.WriteUShort((UInt16)0); // Dummy
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to write to the arc control configuration parameter 'Arc Source Of Gamma Detection'.
        /// Command 36 Sub-Command 10.
        /// </summary>
        public virtual int SetArcGammaDetectionMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);
            cmd.WriteByte(10); // Sub-Command
            cmd.WriteUShort((UInt16)mode); // RF = 0, Analog = 1
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to set the tuning timeout parameters.
        /// Command 38.
        /// </summary>
        public virtual int SetTuningTimeoutValues(UInt32 time, UInt16 mode, UInt16 state1Gamma, UInt16 state0Gamma)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x26);
            // The 32-bit time goes first, followed by the mode and the gamma threshold for state 1
            // and then for state 0. The state 1 gamma comes before the state 0 gamma.
            cmd.WriteUInt((UInt32)time);
            cmd.WriteUShort((UInt16)mode);
            cmd.WriteUShort((UInt16)state1Gamma);
            cmd.WriteUShort((UInt16)state0Gamma);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to configure the microprocessor watchdog timer.
        /// Command 39 Sub-Command 0.
        /// </summary>
        public virtual int SetWatchdogTimer(UInt16 timer)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x27);
            // Sub-command 0 is the only watchdog sub-command sent from here.
            cmd.WriteByte(0);
            cmd.WriteUShort(timer);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to set the ALTEVEL-Bus timeout parameter.
        /// Command 40.
        /// </summary>
        public virtual int SetAEBusTimeOut(UInt16 time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x28);
            // The timeout is a 16-bit millisecond count, so it can go up to 65535 ms.
            cmd.WriteUShort((UInt16)time); // Milliseconds
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to set the minimum tuning frequency.
        /// Command 44
        /// </summary>
        public virtual int SetMinimumTuningFrequency(UInt32 freq)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x2C);
            // The frequency is sent as a raw 32-bit value with no range check against the maximum
            // tuning frequency, and the maximum is not checked against it either.
            cmd.WriteUInt((UInt32)freq);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to set the maximum tuning frequency.
        /// Command 45
        /// </summary>
        public virtual int SetMaximumTuningFrequency(UInt32 freq)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x2D);
            cmd.WriteUInt((UInt32)freq);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to set the start tuning frequency.
        /// Command 46
        /// </summary>
        public virtual int SetTuningStartFrequency(UInt32 frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x2E);
            cmd.WriteUInt((UInt32)frequency);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to set the start tuning frequency.
        /// Command 46
        /// </summary>
        public virtual int SetTuningStartFrequency(int state, UInt32 freq)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x2E);
            // The state selector is inverted against the state number: state 0 sends 0x02 and
            // state 1 sends 0x01. Any other value, such as -1 or 2, sends 0x00, which applies the
            // frequency to both states at once.
            if (0 == state)
                cmd.WriteByte(0x02); // State 0
            else if (1 == state)
                cmd.WriteByte(0x01); // State 1
            else
                cmd.WriteByte(0x00); // State 0 & 1
            cmd.WriteUInt((UInt32)freq);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to set the Frequency mode.
        /// Command 48
        /// </summary>
        public virtual int SetFrequencyMode(byte mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x30);
            // Without a state selector, the packet holds only the mode byte.
            cmd.WriteByte(mode);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to set the Frequency mode.
        /// Command 48
        /// </summary>
        public virtual int SetFrequencyMode(int state, byte mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x30);
            // Only states 0 and 1 get a selector byte (0x02 and 0x01). Any other state sends a
            // shorter packet holding just the mode byte, which is the same packet as the
            // single-argument overload.
            if (0 == state)
                cmd.WriteByte(0x02); // State 0
            else if (1 == state)
                cmd.WriteByte(0x01); // State 1
            cmd.WriteByte(mode);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to set the retuning threshold.
        /// Command 58
        /// </summary>
        public virtual int SetRetuningThreshold(UInt32 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x3A);
            cmd.WriteUInt((UInt32)threshold);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to set the retuning threshold.
        /// Command 58
        /// </summary>
        public virtual int SetRetuningThreshold(int state, UInt32 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x3A);
            // Unlike the other state-aware overloads, an out-of-range state selects 0x03, the
            // reflected power threshold, and not both states. A state of 2 therefore changes a
            // different parameter.
            if (0 == state)
                cmd.WriteByte(0x02); // State 0
            else if (1 == state)
                cmd.WriteByte(0x01); // State 1
            else
                cmd.WriteByte(0x03); // Reflected Power
            cmd.WriteUInt((UInt32)threshold);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to set the tune delay.
        /// Command 60
        /// </summary>
        public virtual int SetTuneDelay(UInt32 time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x3C);
            cmd.WriteUInt((UInt32)time);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to set the tune delay.
        /// Command 60
        /// </summary>
        public virtual int SetTuneDelay(int state, UInt32 delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x3C);
            // As with the start frequency, any state other than 0 or 1 sends 0x00, so the delay is
            // applied to both states.
            if (0 == state)
                cmd.WriteByte(0x02); // State 0
            else if (1 == state)
                cmd.WriteByte(0x01); // State 1
            else
                cmd.WriteByte(0x00); // State 0 & 1
            cmd.WriteUInt((UInt32)delay);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to set the fixed frequency.
        /// Command 61
        /// </summary>
        public virtual int SetFixedFrequency(UInt32 frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x3D);
            cmd.WriteUInt((UInt32)frequency);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to set the fixed frequency.
        /// Command 61
        /// </summary>
        public virtual int SetFixedFrequency(int state, UInt32 frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x3D);
            // Every state other than 0, including negative values and 2, is treated as state 1. No
            // selector addresses both states here.
            if (0 == state)
                cmd.WriteByte(0x02); // State 0
            else
                cmd.WriteByte(0x01); // State 1
            cmd.WriteUInt((UInt32)frequency);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to set the fixed frequency.
        /// Command 61
        /// </summary>
        public virtual int SetFixedFrequencyHertz(int state, UInt32 frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x3D);
            // Selectors 0x04 and 0x03 address the same command 61 as SetFixedFrequency, but with
            // the value in hertz. Passing a hertz value to SetFixedFrequency, which uses 0x02 and
            // 0x01, would send it in that command's own unit.
            if (0 == state)
                cmd.WriteByte(0x04); // State 0 (Hertz)
            else
                cmd.WriteByte(0x03); // State 1 (Hertz)
            cmd.WriteUInt((UInt32)frequency);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to reset the microprocessor.
        /// </summary>
        public virtual int Reset()
        {
            // A No answer returns 0 without sending anything, so callers cannot tell a declined
            // reset from a successful one by the return value alone.
            if (DialogResult.Yes != AEMessageBox.Show("Reset Microprocesser?", MessageButtons.YesNo, MessageBoxIcon.None))
            {
                return 0;
            }
            AEBusCmdData cmd = new AEBusCmdData(0x42);
            cmd.WriteByte(0xAA); // Safety Code.
            // OnResetting is raised only when Execute returns 0; a failed or rejected command
            // leaves listeners unaware that a reset was attempted.
            int status = Comm.Execute(cmd, true);
            if (0 == status)
                OnResetting();
            return status;
        }

        /// <summary>
        /// Device special command to unlock the generator.
        /// This is done as per the GENISys remote programming guide 4.3
        /// </summary>
        public override int Unlock()
        {
            // The argument 4 is passed straight to UnlockAdvanced, and OnUnlocked fires only on a
            // zero status, so a failed unlock raises no event.
            int status = UnlockAdvanced(4);
            if (0 == status)
                OnUnlocked();
            return status;
        }

        /// <summary>
        /// Device special command to set the serial port parameters (address, rate and interface).
        /// Command 69 Sub-Command 1.
        /// </summary>
        public virtual int SetSerialPortParameters(byte serialPort, byte address, byte rate, byte serialInterface)
        {
            // The serialPort argument is never written, so only address, rate and interface reach
            // the device, in that order after sub-command 1.
            AEBusCmdData cmd = new AEBusCmdData(0x45);
            cmd.WriteByte(1);
            cmd.WriteByte(address);
            cmd.WriteByte(rate);
            cmd.WriteByte(serialInterface);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to configure the real time clock.
        /// Command 70.
        /// </summary>
        public virtual int SetTime(RTC Time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x46);
            // Fields go from least to most significant: seconds, minutes, hours, day of week, day,
            // month, year. Each takes one byte, so Time.Year must already fit in a byte.
            cmd.WriteByte(Time.Seconds);
            cmd.WriteByte(Time.Minutes);
            cmd.WriteByte(Time.Hours);
            cmd.WriteByte(Time.DayOfWeek);
            cmd.WriteByte(Time.Day);
            cmd.WriteByte(Time.Month);
            cmd.WriteByte(Time.Year);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to configure the IP address.
        /// Command 71 Sub-Command 0.
        /// </summary>
        public virtual int SetIPAddress(byte [] address)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x47);
            cmd.WriteByte(0);
            // The address bytes are written as supplied. The array length is not checked here, so
            // the caller must pass the length the device expects.
            cmd.WriteByteArray(address);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to configure the default gateway address.
        /// Command 71 Sub-Command 1.
        /// </summary>
        public virtual int SetDefaultGateway(byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x47);
            cmd.WriteByte(1);
            cmd.WriteByteArray(address);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to configure the subnet mask.
        /// Command 71 Sub-Command 2.
        /// </summary>
        public virtual int SetSubnetMask(byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x47);
            cmd.WriteByte(2);
            cmd.WriteByteArray(address);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to enable\disable DHCP.
        /// Command 71 Sub-Command 5.
        /// </summary>
        public virtual int SetDHCPEnable(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x47);
            cmd.WriteByte(5);
            // Sub-command 5 carries a single bool, so WriteBool decides its encoded width.
            cmd.WriteBool(enabled);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to enable config mode.
        /// Command 71 Sub-Command 56-5.
        /// </summary>
        public virtual int SetConfigMode()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x47);
            // Sub-command 56 tunnels an Ethernet packet. The three bytes that follow are the inner
            // sub-command and its two arguments.
            cmd.WriteByte(56);  // Tunneling Ethernet Packet
            cmd.WriteByte(5);   // Config Mode Sub-Command
            cmd.WriteByte(1);   // Contact Config Mode
            cmd.WriteByte(0);   // No WEB Server Functionality
            return Comm.Execute(cmd, true);
        }
		
        /// <summary>
        /// Device special command to configure the domain name.
        /// Command 71 Sub-Command 200.
        /// </summary>
        public virtual int SetDomainName(string name)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x47);
            // 0xC8 is sub-command 200, written in hex. The name is passed to WriteString as given,
            // with no length check here.
            cmd.WriteByte(0xC8);
            cmd.WriteString(name);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to configure the DNS IP address.
        /// Command 71 Sub-Command 202.
        /// </summary>
        public virtual int SetDNSIPAddress(byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x47);
            // 0xCA is sub-command 202.
            cmd.WriteByte(0xCA);
            cmd.WriteByteArray(address);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to configure the DNS configuration.
        /// Command 71 Sub-Command 203.
        /// </summary>
        public virtual int SetDNSConfiguration(ushort config)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x47);
            // 0xCB is sub-command 203.
            cmd.WriteByte(0xCB);
            cmd.WriteUShort(config);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to set the state of generator DACs.
        /// Command 80.
        /// </summary>
        public virtual int SetDACState(byte device, byte channel, ushort value)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x50);
            cmd.WriteByte(device);
            // The device and channel bytes come first, followed by the 16-bit DAC value, which is
            // passed through without any range check.
            cmd.WriteByte(channel);
            cmd.WriteUShort(value);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to set masking of faults.
        /// </summary>
        public virtual int SetFaultMasked(UInt16 code, bool masked)
        {
            // The masked flag comes before the fault code in this packet, unlike most commands
            // here where the selector comes first.
            AEBusCmdData cmd = new AEBusCmdData(0x52);
            cmd.WriteBool(masked);
            cmd.WriteUShort(code);
            int status = Comm.Execute(cmd, true);
            return status;
        }

        /// <summary>
        /// Device special command to set the user card output latch data.
        /// Command 83 Sub-Command 0
        /// </summary>
        public virtual int SetUserCardOutputLatchData(byte data)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x53);
            // Sub-command 0 addresses the user card latch and sub-command 1 the LED panel latch,
            // each taking one data byte.
            cmd.WriteByte(0);
            cmd.WriteByte(data);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to set the LED panel output latch data.
        /// Command 83 Sub-Command 1
        /// </summary>
        public virtual int SetLEDPanelOutputLatchState(byte data)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x53);
            cmd.WriteByte(1);
            cmd.WriteByte(data);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to reset the performance monitor's statistics.
        /// </summary>
        public virtual int ResetPerformanceMonitorStatistics()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            // Command 87 sub-commands are carried in SubCommand and not written into the payload,
            // unlike commands 31, 36, 39 and 71, where the sub-command is the first payload item.
            cmd.SubCommand = 1;
            // The zero word is a placeholder payload for the statistics reset.
            cmd.WriteUShort(0);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to set the specified address in RAM or ROM of a generator supporting an EEPROM.
        /// </summary>
        public virtual int SetMemoryAddressValue(UInt32 address, UInt16 offset, UInt16 value)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 2;
            cmd.WriteUShort((UInt16)0);
            cmd.WriteUInt((UInt32)0);
            // The layout is state word, a zero 32-bit word, the 32-bit address, the offset, a
            // dummy word, then the value widened to 32 bits. This overload always writes state 0.
            cmd.WriteUInt((UInt32)address);
            cmd.WriteUShort(offset);
            cmd.WriteUShort((UInt16)0x0000); // Dummy
            cmd.WriteUInt((UInt32)value);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to set the specified address in RAM or ROM of a generator supporting an EEPROM.
        /// </summary>
        public virtual int SetMemoryAddressValue(UInt16 state, UInt32 address, UInt16 offset, UInt16 value)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 2;
            cmd.WriteUShort((UInt16)state);
            cmd.WriteUInt((UInt32)0);
            cmd.WriteUInt((UInt32)address);
            cmd.WriteUShort(offset);
            cmd.WriteUShort((UInt16)0x0000); // Dummy
            // The value goes out as a 16-bit word followed by a dummy word, so the packet is the
            // same length as the other overload's 32-bit value field.
            cmd.WriteUShort((UInt16)value);
            cmd.WriteUShort((UInt16)0x0000); // Dummy
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to set the User Card Setpoint Input Gain And Offset.
        /// Command 87 Sub-Command 5
        /// </summary>
        public virtual int SetUserCardSetpointInputGainOffset(UInt16 destination, Int16 gain, Int16 offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 5;
            // Each user card calibration sends a destination word, then signed gain and offset
            // words. Sub-commands 5, 6, 7, 8 and 10 choose the signal, and 9 is never used.
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to set the User Card Forward Power Gain And Offset.
        /// Command 87 Sub-Command 6
        /// </summary>
        public virtual int SetUserCardForwardPowerGainOffset(UInt16 destination, Int16 gain, Int16 offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 6;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to set the User Card Reflected Power Gain And Offset.
        /// Command 87 Sub-Command 7
        /// </summary>
        public virtual int SetUserCardReflectedPowerGainOffset(UInt16 destination, Int16 gain, Int16 offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 7;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to set the User Card Delivered Power Gain And Offset.
        /// Command 87 Sub-Command 8
        /// </summary>
        public virtual int SetUserCardDeliveredPowerGainOffset(UInt16 destination, Int16 gain, Int16 offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 8;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to set the User Card DC Bias Input Gain And Offset.
        /// Command 87 Sub-Command 10
        /// </summary>
        public virtual int SetUserCardDCBiasInputGainOffset(UInt16 destination, Int16 gain, Int16 offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 10;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to set the tuning log mode.
        /// </summary>
        public virtual int SetTuningLogMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 11;
            // Action 1 sets the tuning log mode, action 2 starts logging and action 3 stops it.
            // All three share sub-command 11 and differ only in this first word.
            cmd.WriteUShort(1);
            cmd.WriteUShort(mode);
            cmd.WriteUShort((UInt16)0);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to start tuning logging.
        /// </summary>
        public virtual int StartTuneLogging(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 11;
            cmd.WriteUShort(2);
            cmd.WriteUShort(mode);
            cmd.WriteUShort((UInt16)0);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to stop tuning logging.
        /// </summary>
        public virtual int StopTuneLogging()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 11;
            cmd.WriteUShort(3);
            // A single 32-bit zero keeps the stop packet the same length as the start and mode
            // packets, which send a mode word and a zero word after the action.
            cmd.WriteUInt((UInt32)0);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command for fan selection and enablement.
        /// </summary>
        public virtual int SetFansEnabled(UInt16 fanSelection, bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 14;
            cmd.WriteUShort(fanSelection);
            // The flag is inverted on the wire: enabled sends 0 and disabled sends 1. Sending the
            // bool directly would reverse the fan state.
            if (enabled)
                cmd.WriteUShort(0);
            else
                cmd.WriteUShort(1);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command for enabling internal fault logging.
        /// </summary>
        public virtual int SetInternalLoggingEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 21;
            // Sub-command 21 payloads are a log selector byte (0 internal, 1 communication), an
            // action byte, then a 32-bit argument. Action 0 enables or disables logging.
            cmd.WriteByte(0);
            cmd.WriteByte(0);
            if (enabled)
                cmd.WriteUInt(1);
            else
                cmd.WriteUInt(0);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command for enabling communication fault logging.
        /// </summary>
        public virtual int SetCommunicationLoggingEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 21;
            cmd.WriteByte(1);
            cmd.WriteByte(0);
            if (enabled)
                cmd.WriteUInt(1);
            else
                cmd.WriteUInt(0);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to reset internal log data RAM.
        /// </summary>
        public virtual int ResetInternalLogDataRAM()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 21;
            cmd.WriteByte(0);
            // Action 1 resets log data. An argument of 0 clears RAM, while the NVS RAM variants
            // send 1.
            cmd.WriteByte(1);
            cmd.WriteUInt(0);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to reset communication log data RAM.
        /// </summary>
        public virtual int ResetCommunicationLogDataRAM()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 21;
            cmd.WriteByte(1);
            cmd.WriteByte(1);
            cmd.WriteUInt(0);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to reset internal log data NVS RAM.
        /// </summary>
        public virtual int ResetInternalLogDataNVSRAM()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 21;
            cmd.WriteByte(0);
            cmd.WriteByte(1);
            cmd.WriteUInt(1);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to reset communication log data NVS RAM.
        /// </summary>
        public virtual int ResetCommunicationLogDataNVSRAM()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 21;
            cmd.WriteByte(1);
            cmd.WriteByte(1);
            cmd.WriteUInt(1);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to restore internal log data to default configuration.
        /// </summary>
        public virtual int RestoreInternalLoggingDefaultConfiguration()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 21;
            cmd.WriteByte(0);
            // Action 2 restores defaults, and these methods always send an argument of 1.
            cmd.WriteByte(2);
            cmd.WriteUInt(1);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command to restore communication log data to default configuration.
        /// </summary>
        public virtual int RestoreCommunicationLoggingDefaultConfiguration()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 21;
            cmd.WriteByte(1);
            cmd.WriteByte(2);
            cmd.WriteUInt(1);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command for configuring the internal log data memory mode.
        /// </summary>
        public virtual int SetInternalLoggingMemoryMode(UInt32 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 21;
            cmd.WriteByte(0);
            // Action 3 sets the memory mode, and the caller's mode goes through unchecked as the
            // 32-bit argument.
            cmd.WriteByte(3);
            cmd.WriteUInt((UInt32)mode);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command for configuring the communication log data memory mode.
        /// </summary>
        public virtual int SetCommunicationLoggingMemoryMode(UInt32 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 21;
            cmd.WriteByte(1);
            cmd.WriteByte(3);
            cmd.WriteUInt((UInt32)mode);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Device special command for configuring the internal log data memory buffer mode.
        /// </summary>
        public virtual int SetInternalLoggingMemoryBufferMode(UInt32 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 21;
            cmd.WriteByte(0);
            // Action 4 sets the memory buffer mode. Only the internal log has a method for it.
            cmd.WriteByte(4);
            cmd.WriteUInt((UInt32)mode);
            return Comm.Execute(cmd, true);
        }

        #endregion
    }
}
