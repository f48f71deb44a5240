/*
 * Builds and sends the write-side bus commands for this device: arc handling, tuning frequencies
 * and delays, network and serial settings, the clock, calibration, fans and logging. Each method
 * creates an AEBusCmdData for one command number and appends fields in call order, so the order of
 * the Write calls is the payload layout. It then hands the command to Comm.Execute with true and
 * returns that int unchanged. Reset and Unlock treat a return of 0 as success and raise
 * OnResetting or OnUnlocked only then. The methods keep no state between calls, so each can be
 * called on its own and in any order.
 */
using AECommLibrary;
using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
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
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;


namespace VFP.Devices
{
    partial class Device_7434757_A00 : AEDevice, 
		IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, 
		IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, 
		IBasicViewDualPulsing, IBasicViewStandard, 
		ISerialPort, INetwork, IWatchdog,
		IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, 
		IRealTimeClock, 
		IRecipe, IEditRecipeDualPulsing, IEditRecipe, 
		IPINReadOnly, IArcConfiguration, IArcStatus, ICexControl, IIMDControl, IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, 
		IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersFreqStepDirectionMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, 
		IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, 
		IDualPulsingParamConsolidated, 
		ISetpointChangeMaskTime, IUnlockedFaultLatchState, 
		IDeviceConfig, 
		ISyncTech, 
		ISmithChart, ILogging, IMonitor,
		IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, IStatisticsParametersDualPulsingAcquisitionPercentMode,
		IFastDAQ, 
		IPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor, IRegisterEditor, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, 
		IEEPROMDigitalSignature, IEEPROM, 
		ITuningLogDualPulsing, ITuningLog, 
		ISweepLog, 
		IResetStatistics, 
		IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, 
		IConfigFile, IEasyButtonConfigFile, IEasyButton, 
		IAutoRunDualPulsing, IAutoRun
    {
        #region Technical


        #region IRampingMemoryConfigurationMode
        // Command 0x1F uses a leading ushort selector, here 5, rather than a byte. It is followed
        // by the mode and two zero ushorts, so the payload is always four ushorts (8 bytes)
        // whatever mode is passed.
        public virtual int SetRampingConfigurationMode(ushort mode)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x1F);
            CmdData.WriteUShort(5);			// sub-command
            CmdData.WriteUShort(mode);		// Ramping Memory Configuration Mode
            CmdData.WriteUShort(0);
            CmdData.WriteUShort(0);			// Space

            return Comm.Execute(CmdData, true);
        }
        #endregion

        #region ICexPhaseOffset
        // Command 0x20 takes a one-byte selector followed by the ushort offset, a 3-byte payload;
        // the offset is sent as given with no range check here.
        public virtual int SetCexPhaseOffset(ushort PhaseOffset)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x20);
            CmdData.WriteByte(0); //Sub Command
            CmdData.WriteUShort(PhaseOffset);

            return Comm.Execute(CmdData, true);
        }
        #endregion

        #region IArcConfiguration
        // Every arc setter below sends command 0x24 with the same 3-byte shape: one selector byte
        // from 0 to 10 picks the arc parameter, and one ushort carries its value. Adding a
        // parameter means a new selector byte with the same layout.
        public virtual int SetArcSuppressionTime(ushort time)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x024);
            CmdData.WriteByte(0);		// Sub-command
            CmdData.WriteUShort(time);

            return Comm.Execute(CmdData, true);
        }

        public virtual int SetArcInitialDelayTime(ushort time)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x024);
            CmdData.WriteByte(1);		// Sub-command
            CmdData.WriteUShort(time);

            return Comm.Execute(CmdData, true);
        }

        public virtual int SetArcSetpointDelayTime(ushort time)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x024);
            CmdData.WriteByte(2);		// Sub-command
            CmdData.WriteUShort(time);

            return Comm.Execute(CmdData, true);
        }

        public virtual int SetArcNumberOfAttempts(ushort attempts)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x024);
            CmdData.WriteByte(3);		// Sub-command
            CmdData.WriteUShort(attempts);

            return Comm.Execute(CmdData, true);
        }

        public virtual int SetArcReflectedPowerDetectionMode(ushort mode)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x024);
            CmdData.WriteByte(4);		// Sub-command
            CmdData.WriteUShort(mode);

            return Comm.Execute(CmdData, true);
        }

        public virtual int SetArcExternalInputMode(ushort mode)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x024);
            CmdData.WriteByte(5);		// Sub-command
            CmdData.WriteUShort(mode);

            return Comm.Execute(CmdData, true);
        }

        public virtual int SetArcRFPowerLatchState(ushort state)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x024);
            CmdData.WriteByte(6);		// Sub-command
            CmdData.WriteUShort(state);

            return Comm.Execute(CmdData, true);
        }
        public virtual int SetArcOutputSignalControl(ushort mode)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x024);
            CmdData.WriteByte(7);		// Sub-command
            CmdData.WriteUShort(mode);

            return Comm.Execute(CmdData, true);
        }

        public virtual int SetArcReflectionCoefficientWindow(ushort window)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x024);
            CmdData.WriteByte(8);		// Sub-command
            CmdData.WriteUShort(window);

            return Comm.Execute(CmdData, true);
        }


        // The reset has no argument, but a zero ushort is still written after selector 9 so the
        // payload keeps the 3-byte shape the other 0x24 commands use.
        public virtual int ResetCumulativeArcEvents()
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x024);
            CmdData.WriteByte(9);		// Sub-command
            CmdData.WriteUShort(0);

            return Comm.Execute(CmdData, true);
        }

        // Selector 10 is the highest one used on command 0x24 in this code; the mode value is
        // passed through unchecked.
        public virtual int SetArcGammaDetectionMode(ushort mode)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x024);
            CmdData.WriteByte(10);		// Sub-command
            CmdData.WriteUShort(mode);

            return Comm.Execute(CmdData, true);
        }
        #endregion

        #region ITuningTimeoutConfig
        // The payload is 10 bytes: a 4-byte time, then the mode and the two gamma values as
        // ushorts. Swapping the two gamma arguments would swap them on the wire, since nothing
        // here checks them.
        public virtual int SetTuningTimeoutValues(uint time, ushort mode, ushort state1Gamma, ushort state0Gamma)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x26);

            CmdData.WriteUInt(time);
            CmdData.WriteUShort(mode);
            CmdData.WriteUShort(state1Gamma);
            CmdData.WriteUShort(state0Gamma);

            return Comm.Execute(CmdData, true);
        }
        #endregion

        #region IWatchdogParameters
        // A leading zero byte precedes the ushort timer, giving a 3-byte payload in the same
        // selector-plus-value shape as the arc commands.
        public virtual int SetWatchdogTimer(ushort timer)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x27);           //Cmd 39
            CmdData.WriteByte(0);            
            CmdData.WriteUShort(timer);

            return Comm.Execute(CmdData, true);
        }
        #endregion

        #region IAEBusTimeout
        // Unlike most commands here, 0x28 has no selector byte; the payload is only the 2-byte
        // timeout.
        public virtual int SetAEBusTimeOut(ushort time)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x28);
            CmdData.WriteUShort(time);

            return Comm.Execute(CmdData, true);
        }
        #endregion

        #region IMinimumTuningFrequency
        // The minimum and maximum limits go out on separate commands (0x2C and 0x2D). Neither
        // method compares the two values; each sends its own as given.
        public virtual int SetMinimumTuningFrequency(uint freq)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x2C);
            CmdData.WriteUInt(freq);

            return Comm.Execute(CmdData, true);
        }
        #endregion

        #region IMaximumTuningFrequency
        // Payload is a single 4-byte frequency with no selector.
        public virtual int SetMaximumTuningFrequency(uint freq)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x2D);
            CmdData.WriteUInt(freq);

            return Comm.Execute(CmdData, true);
        }
        #endregion

        #region ITuningStartFrequency
        // This overload sends only the 4-byte frequency with no state selector, unlike the
        // two-argument overload below that shares command 0x2E.
        public virtual int SetTuningStartFrequency(uint frequency)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x2E);
            CmdData.WriteUInt(frequency);

            return Comm.Execute(CmdData, true);
        }
        // A selector byte is written ahead of the frequency. For example,
        // SetTuningStartFrequency(0, 13560000) writes 0x02 and then the uint 13560000, while state
        // 1 writes 0x01. Any other state writes 0x00, so the payload is always 5 bytes.
        public virtual int SetTuningStartFrequency(int state, uint freq)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x2E);

            if (state == 0) //Low
            {
                CmdData.WriteByte(0x02);
            }
            else if (state == 1) //High
            {
                CmdData.WriteByte(0x01);
            }
            else
            {
                CmdData.WriteByte(0x00);
            }

            CmdData.WriteUInt((freq));
            return Comm.Execute(CmdData, true);
        }
        #endregion

        #region IFrequencyMode
        // Single-argument form: the payload is one mode byte with no state selector.
        public virtual int SetFrequencyMode(byte mode)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x30);
            CmdData.WriteByte(mode);

            return Comm.Execute(CmdData, true);
        }
        // State 0 prefixes 0x02 and state 1 prefixes 0x01. For any other state no prefix is
        // written, so the payload is only the mode byte, the same as the one-argument overload.
        public virtual int SetFrequencyMode(int state, byte mode)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x30);

            // Same state-to-selector mapping as the tuning start frequency: low maps to 0x02 and
            // high to 0x01.
            if (state == 0) //Low
            {
                CmdData.WriteByte(0x02);
            }
            else if (state == 1) //High
            {
                CmdData.WriteByte(0x01);
            }
            CmdData.WriteByte(mode);

            return Comm.Execute(CmdData, true);
        }
        #endregion

        #region IRetuningThreshold
        // Sends the threshold as a bare 4-byte value on command 0x3A.
        public virtual int SetRetuningThreshold(uint threshold)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x3A);
            CmdData.WriteUInt(threshold);

            return Comm.Execute(CmdData, true);
        }
        // Any state other than 0 or 1 maps to 0x03 here, not 0x00 as in the tune delay and start
        // frequency setters. For example, state 2 with threshold 100 sends 0x03 followed by the
        // uint 100.
        public virtual int SetRetuningThreshold(int state, uint threshold)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x3A);

            if (state == 0) //Low
            {
                CmdData.WriteByte(0x02);
            }
            else if (state == 1) //High
            {
                CmdData.WriteByte(0x01);
            }
            else
            {
                CmdData.WriteByte(0x03);
            }
            CmdData.WriteUInt(threshold);

            return Comm.Execute(CmdData, true);
        }
        #endregion

        #region ITuneDelay
        // Bare 4-byte delay with no state selector on command 0x3C.
        public virtual int SetTuneDelay(uint time)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x3C);
            CmdData.WriteUInt(time);

            return Comm.Execute(CmdData, true);
        }

        // With state 1 and delay 250, the payload is 0x01 followed by the uint 250 (5 bytes).
        // States other than 0 and 1 fall to selector 0x00.
        public virtual int SetTuneDelay(int state, uint delay)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x3C);

            if (state == 0) //Low State
            {
                CmdData.WriteByte(0x02); //sub command
            }
            else if (state == 1)         //High State
            {
                CmdData.WriteByte(0x01);
            }
            else
            {
                CmdData.WriteByte(0x00);
            }
            CmdData.WriteUInt(delay);
            return Comm.Execute(CmdData, true);
        }
        #endregion

        #region IFixedFrequency
        // Single-field form of command 0x3D: only the 4-byte frequency is sent.
        public virtual int SetFixedFrequency(uint frequency)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x3D);
            CmdData.WriteUInt((uint)(frequency));

            return Comm.Execute(CmdData, true);
        }
        // As with SetFrequencyMode, only states 0 and 1 write a selector byte; any other state
        // sends just the 4-byte frequency.
        public virtual int SetFixedFrequency(int state, uint frequency)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x3D);

            if (state == 0) //Low
            {
                CmdData.WriteByte(0x02);
            }
            else if (state == 1) //High
            {
                CmdData.WriteByte(0x01);
            }

            CmdData.WriteUInt(frequency);

            return Comm.Execute(CmdData, true);
        }
        #endregion

        #region IReset
        // The reset payload is the single byte 0xAA on command 0x42. The command is built first
        // but sent only after the user confirms in a dialog.
        public virtual int Reset()
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x42);
            CmdData.WriteByte(0xAA);		// Force Reset

			// If the user answers anything but Yes, the method returns 0 without sending anything.
			// Callers therefore get 0 both for a declined prompt and for a successful reset.
			if (AEMessageBox.Show("Reset Microprocesser?", MessageButtons.YesNo, System.Windows.Forms.MessageBoxIcon.None) != System.Windows.Forms.DialogResult.Yes)
            {
                return 0;
            }
            int rctn = Comm.Execute (CmdData, true);

            // OnResetting is raised only when Comm.Execute returns 0, so a failed send leaves no
            // reset notification.
            if(rctn == 0)
                OnResetting();

            return rctn;
        }

        // Calls UnlockAdvanced with 4 and raises OnUnlocked only on a 0 result; any other code is
        // returned with no event.
        public override int Unlock()
        {
            int rctn = UnlockAdvanced (4);

            if(rctn == 0)
                OnUnlocked();

            return rctn;
        }

        #endregion

        #region ISerialPort
        // The payload starts with a fixed byte 1, followed by the address, rate and interface
        // bytes in that order, 4 bytes in all.
        public virtual int SetSerialPortParameters(byte serialPort, byte address, byte rate, byte serialInterface)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x45);
            CmdData.WriteByte(1);	// cmd mode
            CmdData.WriteByte(address);
            CmdData.WriteByte(rate);
            CmdData.WriteByte(serialInterface);

            return Comm.Execute(CmdData, true);
        }
        #endregion

        #region IRealTimeClock
        // Seven single-byte fields are written, seconds first and year last, so the RTC values
        // must each fit in a byte. Reordering these lines changes which field the device receives
        // in each slot.
        public virtual int SetTime(RTC Time)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x46);
            CmdData.WriteByte(Time.Seconds);
            CmdData.WriteByte(Time.Minutes);
            CmdData.WriteByte(Time.Hours);
            CmdData.WriteByte(Time.DayOfWeek);
            CmdData.WriteByte(Time.Day);
            CmdData.WriteByte(Time.Month);
            CmdData.WriteByte(Time.Year);

            return Comm.Execute(CmdData, true);
        }

        #endregion

        #region INetworkEditor

        // All network setters share command 0x47 with a leading selector byte: 0 IP address, 1
        // gateway, 2 subnet mask, 5 DHCP, 200 domain name, 202 DNS address, 203 DNS configuration.
        // The address array is appended as given, so its length sets the payload length.
        public virtual int SetIPAddress(byte[] address)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x47);
            CmdData.WriteByte(0);
            CmdData.WriteByteArray(address);

            return Comm.Execute(CmdData, true);
        }
        // Selector 1 followed by the raw address bytes.
        public virtual int SetDefaultGateway (byte[] address)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x47);
            CmdData.WriteByte(1);
            CmdData.WriteByteArray(address);
            return Comm.Execute(CmdData, true);
        }
        // Selector 2 followed by the raw mask bytes.
        public virtual int SetSubnetMask (byte[] address)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x47);
            CmdData.WriteByte(2);
            CmdData.WriteByteArray(address);
            return Comm.Execute(CmdData, true);
        }
        // Selector 5 followed by the flag as written by WriteBool.
        public virtual int SetDHCPEnable (bool enabled)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x47);
            CmdData.WriteByte(5);
            CmdData.WriteBool(enabled);
            return Comm.Execute(CmdData, true);
        }
        // Takes no arguments and always sends the same four bytes, 0x38, 5, 1 and 0, on command
        // 0x47.
        public virtual int SetConfigMode ()
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x47);
            CmdData.WriteByte(0x38);
            CmdData.WriteByte(5);
            CmdData.WriteByte(1);
            CmdData.WriteByte(0);
            return Comm.Execute(CmdData, true);
        }
        // Selector 200; the name's byte layout is whatever AEBusCmdData.WriteString produces.
        public virtual int SetDomainName(string name)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x47);
            CmdData.WriteByte(200);
            CmdData.WriteString(name);
            return Comm.Execute(CmdData, true);
        }
        // Selector 202 followed by the raw address bytes, the same form as the IP address setter.
        public virtual int SetDNSIPAddress(byte[] address)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x47);
            CmdData.WriteByte(202);
            CmdData.WriteByteArray(address);
            return Comm.Execute(CmdData, true);
        }
        // Selector 203 followed by a ushort, so this network entry carries a 2-byte value instead
        // of an address array.
        public virtual int SetDNSConfiguration(ushort config)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x47);
            CmdData.WriteByte(203);
            CmdData.WriteUShort(config);
            return Comm.Execute(CmdData, true);
        }

        #endregion

        #region IDACSlider
        // The device and channel bytes pick the DAC output, and the 2-byte value follows; the
        // 4-byte payload passes straight through with no range check here.
        public virtual int SetDACState(byte device, byte channel, ushort value)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x50);
            CmdData.WriteByte(device);
            CmdData.WriteByte(channel);
            CmdData.WriteUShort(value);

            return Comm.Execute(CmdData, true);
        }
        #endregion

        #region IMaskedFaultsNVSetState
        // The masked flag is written before the fault code, the reverse of the parameter order, so
        // the payload is the flag followed by the 2-byte code.
        public virtual int SetFaultMasked(ushort code, bool masked)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x52);

            CmdData.WriteBool(masked);
            CmdData.WriteUShort(code);
            return Comm.Execute(CmdData, true);
        }
        #endregion

        #region ILEDPanelControl
        // Command 0x53 selector 0 writes the user card output latch; selector 1 below writes the
        // LED panel latch. Each payload is the selector byte and one data byte.
        public virtual int SetUserCardOutputLatchData(byte data)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x53);
            CmdData.WriteByte(0);		// Sub-command
            CmdData.WriteByte(data);	// data

            return Comm.Execute(CmdData, true);
        }
        public virtual int SetLEDPanelOutputLatchState(byte data)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x53);
            CmdData.WriteByte(1);		// Sub-command
            CmdData.WriteByte(data);	// data

            return Comm.Execute(CmdData, true);
        }
        #endregion 
        
        #region IPerformanceMonitorStats
        // Command 0x57 methods set the SubCommand property instead of writing a selector byte into
        // the payload. Here subcommand 1 carries a single zero ushort.
        public virtual int ResetPerformanceMonitorStatistics()
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 1;
            CmdData.WriteUShort(0);

            return Comm.Execute(CmdData, true);
        }
        #endregion

        #region IRegisterEditor
        // Subcommand 2 payload is 18 bytes: ushort 0, uint 0, the 4-byte address, the 2-byte
        // offset, ushort 0, then value written as a 4-byte uint.
        public virtual int SetMemoryAddressValue(uint address, ushort offset, ushort value)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 2;
            CmdData.WriteUShort(0);
            CmdData.WriteUInt(0);
            CmdData.WriteUInt(address);
            CmdData.WriteUShort(offset);
            CmdData.WriteUShort(0);
            CmdData.WriteUInt(value);

            return Comm.Execute(CmdData, true);
        }
        #endregion

        #region Calibration
        // Subcommands 5 to 8 and 10 share one 6-byte layout: the destination ushort followed by
        // signed 2-byte gain and offset. Negative gains and offsets are therefore sent in signed
        // form.
        public virtual int SetUserCardSetpointInputGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 5;
            CmdData.WriteUShort(destination);
            CmdData.WriteShort(gain);
            CmdData.WriteShort(offset);

            return Comm.Execute(CmdData, true);
        }
        public virtual int SetUserCardForwardPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 6;
            CmdData.WriteUShort(destination);
            CmdData.WriteShort(gain);
            CmdData.WriteShort(offset);

            return Comm.Execute(CmdData, true);
        }
        public virtual int SetUserCardReflectedPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 7;
            CmdData.WriteUShort(destination);
            CmdData.WriteShort(gain);
            CmdData.WriteShort(offset);

            return Comm.Execute(CmdData, true);
        }
        public virtual int SetUserCardDeliveredPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 8;
            CmdData.WriteUShort(destination);
            CmdData.WriteShort(gain);
            CmdData.WriteShort(offset);

            return Comm.Execute(CmdData, true);
        }

        // The DC bias input uses subcommand 10; 9 is not used by any calibration setter in this
        // code.
        public virtual int SetUserCardDCBiasInputGainOffset (ushort destination, short gain, short offset)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 10;
            CmdData.WriteUShort(destination);
            CmdData.WriteShort(gain);
            CmdData.WriteShort(offset);

            return Comm.Execute(CmdData, true);
        }

        #endregion

        #region IPulsingModeTuneLogging
        // Subcommand 11 adds a second-level ushort selector: 1 sets the mode, 2 starts logging and
        // 3 stops it. Each payload is 6 bytes.
        public virtual int SetTuningLogMode(ushort mode)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 11;
            CmdData.WriteUShort(1);				//Sub-command
            CmdData.WriteUShort(mode);          //Disable/Enable	
            CmdData.WriteUShort(0);

            return Comm.Execute(CmdData, true);
        }

        // Same layout as SetTuningLogMode, but with selector 2; the mode argument is sent in the
        // second ushort.
        public virtual int StartTuneLogging(ushort mode)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 11;
            CmdData.WriteUShort(2);				//Sub-command
            CmdData.WriteUShort(mode);          //Disable/Enable	
            CmdData.WriteUShort(0);
            return Comm.Execute(CmdData, true);
        }

        // The single zero uint fills the same 4 bytes that the mode ushort and padding ushort
        // occupy in the start and set calls, so all three subcommand 11 payloads are 6 bytes.
        public virtual int StopTuneLogging()
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 11;
            CmdData.WriteUShort(3);				//Sub-command
            CmdData.WriteUInt(0);
            return Comm.Execute(CmdData, true);
        }
        #endregion

        #region IFanOperation4
        // Subcommand 14 sends the fan selection and then an inverted flag: enabled true sends 0
        // and false sends 1. For example, SetFansEnabled(3, false) sends ushorts 3 and 1.
        public virtual int SetFansEnabled(ushort fanSelection, bool enabled)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 14;

            CmdData.WriteUShort(fanSelection);

            if (enabled == true)
            {
                //Fan Speed Force On
                CmdData.WriteUShort(0);
            }
            else
            {
                //Fan Speed Force Off
                CmdData.WriteUShort(1);
            }

            return Comm.Execute(CmdData, true);
        }
        #endregion

        #region IEventLogging

        // Subcommand 21 payloads are a log byte (0x00 for the internal log, 0x01 for the
        // communication log), an action byte, and then a 4-byte value. Action 0x00 toggles logging
        // with the value 1 or 0.
        public virtual int SetInternalLoggingEnabled(bool enabled)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 21;
            CmdData.WriteByte(0x00);
            CmdData.WriteByte(0x00);

            if (enabled == true)
            {
                // Enabled
                CmdData.WriteUInt(1);
            }
            else
            {
                // Disable
                CmdData.WriteUInt(0);
            }
            return Comm.Execute(CmdData, true);
        }
        // Identical to the internal toggle except for the first byte, 0x01.
        public virtual int SetCommunicationLoggingEnabled(bool enabled)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 21;
            CmdData.WriteByte(0x01);
            CmdData.WriteByte(0x00);

            if (enabled == true)
            {
                // Enabled
                CmdData.WriteUInt(1);
            }
            else
            {
                // Disabled
                CmdData.WriteUInt(0);
            }
            return Comm.Execute(CmdData, true);
        }

        // Action 0x01 is a reset. The RAM and NVSRAM variants differ only in the trailing uint: 0
        // here and 1 for NVSRAM.
        public virtual int ResetInternalLogDataRAM()
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 21;
            CmdData.WriteByte(0x00);
            CmdData.WriteByte(0x01);
            CmdData.WriteUInt(0);
            return Comm.Execute(CmdData, true);
        }
        // Communication log, action 0x01, value 0.
        public virtual int ResetCommunicationLogDataRAM()
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 21;
            CmdData.WriteByte(0x01);
            CmdData.WriteByte(0x01);
            CmdData.WriteUInt(0);
            return Comm.Execute(CmdData, true);
        }

        // Same bytes as the RAM reset except the trailing value is 1.
        public virtual int ResetInternalLogDataNVSRAM()
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 21;
            CmdData.WriteByte(0x00);
            CmdData.WriteByte(0x01);
            CmdData.WriteUInt(1);
            return Comm.Execute(CmdData, true);
        }
        // Communication log, action 0x01, value 1.
        public virtual int ResetCommunicationLogDataNVSRAM()
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 21;
            CmdData.WriteByte(0x01);
            CmdData.WriteByte(0x01);
            CmdData.WriteUInt(1);
            return Comm.Execute(CmdData, true);
        }

        // Action 0x02 with a fixed value of 1; no caller input is sent.
        public virtual int RestoreInternalLoggingDefaultConfiguration()
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 21;
            CmdData.WriteByte(0x00);
            CmdData.WriteByte(0x02);
            CmdData.WriteUInt(1);
            return Comm.Execute(CmdData, true);
        }
        // Communication log counterpart of the default restore, with the same fixed value 1.
        public virtual int RestoreCommunicationLoggingDefaultConfiguration()
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 21;
            CmdData.WriteByte(0x01);
            CmdData.WriteByte(0x02);
            CmdData.WriteUInt(1);
            return Comm.Execute(CmdData, true);
        }

        // Action 0x03 carries the caller's mode as the 4-byte value; nothing here limits its
        // range.
        public virtual int SetInternalLoggingMemoryMode(uint mode)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 21;
            CmdData.WriteByte(0x00);
            CmdData.WriteByte(0x03);
            CmdData.WriteUInt(mode);
            return Comm.Execute(CmdData, true);
        }
        // Same as the internal memory mode setter but with log byte 0x01.
        public virtual int SetCommunicationLoggingMemoryMode(uint mode)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 21;
            CmdData.WriteByte(0x01);
            CmdData.WriteByte(0x03);
            CmdData.WriteUInt(mode);
            return Comm.Execute(CmdData, true);
        }

        // Action 0x04 carries the buffer mode as the 4-byte value.
        public virtual int SetInternalLoggingMemoryBufferMode(uint mode)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 21;
            CmdData.WriteByte(0x00);
            CmdData.WriteByte(0x04);
            CmdData.WriteUInt(mode);
            return Comm.Execute(CmdData, true);
        }
        // Communication log, action 0x04, with the mode passed through as given.
        public virtual int SetCommunicationLoggingMemoryBufferMode(uint mode)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 21;
            CmdData.WriteByte(0x01);
            CmdData.WriteByte(0x04);
            CmdData.WriteUInt(mode);
            return Comm.Execute(CmdData, true);
        }
        // Action 0x05 sends the mask for the internal log only; no communication-log counterpart
        // is defined in this code.
        public virtual int SetInternalLoggingProcessStatusMask(uint mask)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x57);
            CmdData.SubCommand = 21;
            CmdData.WriteByte(0x00);
            CmdData.WriteByte(0x05);
            CmdData.WriteUInt(mask);
            return Comm.Execute(CmdData, true);
        }
        #endregion

        #endregion
    }
}
