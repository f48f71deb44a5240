namespace VFP.Devices
{
	using global::System.Collections.ObjectModel;
	using global::System.Collections.Generic;
	using global::VFP.Forms;
	using System;
	using System.Windows.Forms;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms.DataVisualization.Charting;
	using VFP.Forms.Main;
	using VFP.Forms.Main.Input;
	using VFP.Forms.Main.Readout;
	using VFP.Forms.Main.Info;
	using VFP.Forms.Technical.UserCard;
	using VFP.Forms.Technical.Fan;
	using VFP.Forms.Configuration.Limits;
	using VFP.Forms.Configuration.Frequency;
	using VFP.Forms.Technical.ControlLoop;
	using VFP.Forms.Technical.DMA;
	using VFP.Forms.Technical.DCSection;
	using VFP.Forms.Technical.SPIBusADCData;
	using VFP.Forms.Technical.Measurement;
	using VFP.Forms.Technical.Thermistor;
	using VFP.Forms.Configuration.Recipe;
	using VFP.Forms.Technical.MaskedFaults;
	using VFP.Forms.Technical.PerformanceMonitor;
	using AECommLibrary;
	using VFP.Forms.Configuration.Pulsing;
	using VFP.Forms.Configuration.RTC;
	using VFP.Forms.Configuration.CEX;
	using VFP.Forms.Configuration.ArcManagement;
	using VFP.Forms.Configuration.UserCard;
	using VFP.Forms.Configuration.SetpointRamping;
	using VFP.Forms.Statistics;
	using VFP.Forms.Technical.DCFaultLog;
	using VFP.Forms.AutoRun;
	using VFP.Forms.EasyButton;
	using VFP.Forms.Logging;
	using VFP.Forms.DataLogging;
	using VFP.Forms.EEPROM;
	using VFP.Forms.TuningLog;
	using VFP.Forms.SweepLog;
	using VFP.Forms.Configuration.DualPulsing;
	using VFP.Forms.Configuration.General;
	using VFP.Forms.ResetStatistics;
	using VFP.Forms.Configuration;
	using VFP.Forms.Configuration.SerialPort;
	using VFP.Forms.Configuration.Network;
	using VFP.Forms.Configuration.Watchdog;
	using VFP.Forms.Configuration.PIN;
	using VFP.Forms.Configuration.IMD;
	using VFP.Forms.Configuration.ConfigFile;
	using VFP.Forms.Configuration.SyncTech;
	using VFP.Forms.SmithChart;
	using VFP.Forms.Monitor;
	using VFP.Forms.FastDAQ;
	using VFP.Forms.Technical.PIN;
	using VFP.Forms.Technical.LEDPanel;
	using VFP.Forms.Technical.CEX;
	using VFP.Forms.ConfigFileEditor;

	partial class Device_7434752_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPhaseReadoutSingleDualPulsing, IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation, IPowerReadoutDualPulsingDeliveredOnly, IOutputVoltageCurrentDualPulsingControl, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsingCurrentRegulation, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent, IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegMode, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IArcConfiguration, IArcStatus, ICexControl, IIMDControl, IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseModulation, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersFreqStepDirectionMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle, IModelBasedMultiLevelPulsingDetuneTenthsIgnition, IModelBasedMultiLevelPulsingDetuneTenths, IModelBasedMultiLevelPulsing, IModelBasedPhaseAngleThreshold, IModelBasedMultiLevelPulsingAE, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, IDualPulsingParamConsolidated, ISetpointChangeMaskTime, IUnlockedFaultLatchState, IDeviceConfig, ISyncTech, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ, IPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor, IRegisterEditorDualPulsing, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun
	{

		public virtual int SetPulseSlaveDutyCycle(UInt32 cycle)
		{
			AEBusCmdData bus = new AEBusCmdData((byte)0x1a);
			bus.WriteUShort((UInt16)0x0b);//sub command
			bus.WriteUInt(cycle); //write the duty cycle
			//execute
			return Comm.Execute(bus, true);
		}

		public virtual int SetPulseSyncDelay(int state, UInt32 delay)
		{
			AEBusCmdData bus = new AEBusCmdData((byte)0x1a);
			//config sub command
			if (state == 0)
				bus.WriteUShort((UInt16)0x0D);
			else
				bus.WriteUShort((UInt16)0x0C);
			//write the delay
			bus.WriteUInt(delay);
			//execute            
			return Comm.Execute(bus, true);
		}

		public virtual int SetPulseSyncInputFaultTimeout(UInt16 timeout)
		{
			AEBusCmdData bus = new AEBusCmdData((byte)0x1a);
			//config sub command
			bus.WriteUShort((UInt16)0x12);
			//write the timeout
			bus.WriteUShort(timeout);
			// The trailing zero word pads the payload, so the timeout must stay in the middle
			// position.
			bus.WriteUShort(0);	//reserved for future allignment
			//execute            
			return Comm.Execute(bus, true);
		}

		public virtual int SetActiveRecipe(UInt16 ActiveRecipe)
		{
			AEBusCmdData bus = new AEBusCmdData((byte)0x1c);
			bus.WriteUShort(ActiveRecipe);		//set the recipe
			//execute            
			return Comm.Execute(bus, true);
		}

		public virtual int SetRampParameters(UInt16 mode, UInt16 up, UInt16 down)
		{
			AEBusCmdData bus = new AEBusCmdData((byte)0x1f);

			bus.WriteUShort(mode);		//set the mode
			bus.WriteUShort(up); 		//set the ramp up time
			bus.WriteUShort(down);		//set the ramp down time
			//execute
			return Comm.Execute(bus, true);
		}

		public virtual int SetRampParameters(int state, UInt16 mode, UInt16 up, UInt16 down)
		{

			AEBusCmdData bus = new AEBusCmdData((byte)0x1f);

			// Only state 1 (sub command 1) or state 0 (sub command 4) adds a sub command word. Any
			// other state leaves it out, so the mode is sent in the sub command position.
			if (state == 1)
				bus.WriteUShort((UInt16)1);		//sub command 
			else if (state == 0)
				bus.WriteUShort((UInt16)4);		//sub command 

			bus.WriteUShort(mode);		//set the mode
			bus.WriteUShort(up); 		//set the ramp up time
			bus.WriteUShort(down);		//set the ramp down time
			//execute
			return Comm.Execute(bus, true);
		}

		public virtual int SetRampMemoryMode(UInt16 mode)
		{
			AEBusCmdData bus = new AEBusCmdData((byte)0x1f);

			// Sub command 2 is followed by the mode and two zero words, padding to the same
			// four-word size as the full ramp parameter packet.
			bus.WriteUShort((UInt16)2);	//sub command to set the ramping memory mode
			bus.WriteUShort(mode); 		//set the ramp memory mode
			bus.WriteUShort(0);			//fill the packet
			bus.WriteUShort(0);			//fill the packet
			//execute
			return Comm.Execute(bus, true);
		}

		public virtual int SetRampingConfigurationMode(UInt16 mode)
		{
			AEBusCmdData bus = new AEBusCmdData((byte)0x1f);

			// Sub command 5 uses the same four-word layout as sub command 2, with the last two
			// words sent as zero.
			bus.WriteUShort((UInt16)5); //sub command to set the raming configuration mode
			bus.WriteUShort(mode);		// set the ramping configuration mode
			bus.WriteUShort(0); 			//reserved
			bus.WriteUShort(0); 			//reserved
			return Comm.Execute(bus, true);
		}

		public virtual int SetCexPhaseOffset(UInt16 PhaseOffset)
		{
			AEBusCmdData bus = new AEBusCmdData((byte)0x20);

			// The sub command here is a single byte, unlike the 16-bit sub commands on 0x1a and
			// 0x1f.
			bus.WriteByte(0); 				//sub command
			bus.WriteUShort(PhaseOffset); 	//set the phase offset

			return Comm.Execute(bus, true);
		}

		public virtual int SetArcSuppressionTime(UInt16 time)
		{
			// All arc settings share command 0x24 with a one-byte sub command from 0 to 10,
			// followed by a 16-bit value. Reusing a sub command number would overwrite another arc
			// setting.
			AEBusCmdData bus = new AEBusCmdData((byte)0x24);

			bus.WriteByte(0);			//sub command to set Arc suppression time
			bus.WriteUShort(time);		//set the time

			return Comm.Execute(bus, true);
		}

		public virtual int SetArcInitialDelayTime(UInt16 time)
		{
			AEBusCmdData bus = new AEBusCmdData((byte)0x24);

			bus.WriteByte(1);			//sub command to set initial arc delay time
			bus.WriteUShort(time);		//set the time

			return Comm.Execute(bus, true);
		}

		public virtual int SetArcSetpointDelayTime(UInt16 time)
		{
			AEBusCmdData bus = new AEBusCmdData((byte)0x24);

			bus.WriteByte(2);			//sub command to set setpoint arc delay time
			bus.WriteUShort(time);		//set the time

			return Comm.Execute(bus, true);
		}

		public virtual int SetArcNumberOfAttempts(UInt16 attempts)
		{
			AEBusCmdData bus = new AEBusCmdData((byte)0x24);

			bus.WriteByte(3);				//sub command to set fault attempts
			bus.WriteUShort(attempts);		//set the number of attempts

			return Comm.Execute(bus, true);
		}

		public virtual int SetArcReflectedPowerDetectionMode(UInt16 mode)
		{
			AEBusCmdData bus = new AEBusCmdData((byte)0x24);

			bus.WriteByte(4);				//sub command to set reflected
			bus.WriteUShort(mode);			//set the mode

			return Comm.Execute(bus, true);
		}

		public virtual int SetArcExternalInputMode(UInt16 mode)
		{
			AEBusCmdData bus = new AEBusCmdData((byte)0x24);

			bus.WriteByte(5);				//sub command to set external input mode
			bus.WriteUShort(mode);			//set the mode

			return Comm.Execute(bus, true);
		}

		public virtual int SetArcRFPowerLatchState(UInt16 state)
		{
			AEBusCmdData bus = new AEBusCmdData((byte)0x24);

			bus.WriteByte(6);				//sub command to set latch state
			bus.WriteUShort(state);			//set the state

			return Comm.Execute(bus, true);
		}

		public virtual int SetArcOutputSignalControl(UInt16 mode)
		{
			AEBusCmdData bus = new AEBusCmdData((byte)0x24);

			bus.WriteByte(7);				//sub command
			bus.WriteUShort(mode);		//set the mode

			return Comm.Execute(bus, true);
		}

		public virtual int SetArcReflectionCoefficientWindow(UInt16 window)
		{
			AEBusCmdData bus = new AEBusCmdData((byte)0x24);

			bus.WriteByte(8);				//sub command
			bus.WriteUShort(window);		//set the window

			return Comm.Execute(bus, true);
		}

		public virtual int ResetCumulativeArcEvents()
		{
			AEBusCmdData bus = new AEBusCmdData((byte)0x24);

			bus.WriteByte(9); 				//subcommand
			// The reset sub command carries no real value, but the zero word keeps the packet the
			// same length as the other 0x24 commands.
			bus.WriteUShort(0);				//reset

			return Comm.Execute(bus, true);
		}

		public virtual int SetArcGammaDetectionMode(UInt16 mode)
		{
			AEBusCmdData bus = new AEBusCmdData((byte)0x24);

			bus.WriteByte(10);		//subcommand
			bus.WriteUShort(mode);			//state

			return Comm.Execute(bus, true);
		}

		public virtual int SetTuningTimeoutValues(UInt32 time, UInt16 mode, UInt16 state1Gamma, UInt16 state0Gamma)
		{
			// The order is a 32-bit timeout, the mode, then the state-1 gamma threshold before the
			// state-0 one. Swapping the last two would reverse which level gets which threshold.
			AEBusCmdData bus = new AEBusCmdData((byte)0x26);
			bus.WriteUInt(time);			//timeout
			bus.WriteUShort(mode); 			//mode
			bus.WriteUShort(state1Gamma);	//gamma threshold
			bus.WriteUShort(state0Gamma);	//gamma threshold

			return Comm.Execute(bus, true);
		}

		public virtual int SetWatchdogTimer(UInt16 timer)
		{
			AEBusCmdData bus = new AEBusCmdData((byte)0x27);
			bus.WriteByte(0);				//subcommand
			bus.WriteUShort(timer);			//set the timer

			return Comm.Execute(bus, true);
		}

		public virtual int SetAEBusTimeOut(UInt16 time)
		{
			AEBusCmdData bus = new AEBusCmdData((byte)0x28);
			bus.WriteUShort(time);			//set the AEBus time out in ms

			return Comm.Execute(bus, true);
		}

		public virtual int SetMinimumTuningFrequency(UInt32 freq)
		{
			AEBusCmdData bus = new AEBusCmdData((byte)0x2c);
			bus.WriteUInt(freq);				//set the frequency

			return Comm.Execute(bus, true);
		}

		public virtual int SetMaximumTuningFrequency(UInt32 freq)
		{
			AEBusCmdData bus = new AEBusCmdData((byte)0x2d);
			bus.WriteUInt(freq);				//set the frequency

			return Comm.Execute(bus, true);
		}

		public virtual int SetTuningStartFrequency(UInt32 frequency)
		{
			AEBusCmdData bus = new AEBusCmdData((byte)0x2e);
			bus.WriteUInt(frequency);
			//execute
			return Comm.Execute(bus, true);
		}

		public virtual int SetTuningStartFrequency(int state, UInt32 freq)
		{
			AEBusCmdData bus = new AEBusCmdData((byte)0x2e);

			// sub command
			if (state == 0)
				bus.WriteByte(2);
			else if (state == 1)
				bus.WriteByte(1);
			else
				bus.WriteByte(0);

			bus.WriteUInt(freq);
			//execute
			return Comm.Execute(bus, true);
		}

		public virtual int SetFrequencyMode(Byte mode)
		{
			AEBusCmdData bus = new AEBusCmdData((byte)0x30);
			bus.WriteByte(mode);
			//execute
			return Comm.Execute(bus, true);
		}

		public virtual int SetFrequencyMode(int state, Byte mode)
		{
			AEBusCmdData bus = new AEBusCmdData((byte)0x30);

			//sub command
			if (state == 0)
				bus.WriteByte(2);
			else if (state == 1)
				bus.WriteByte(1);

			bus.WriteByte(mode);

			//execute
			return Comm.Execute(bus, true);
		}

		public virtual int SetRetuningThreshold(UInt32 threshold)
		{
			AEBusCmdData bus = new AEBusCmdData((byte)0x3A);
			bus.WriteUInt(threshold);
			//execute
			return Comm.Execute(bus, true);
		}

		public virtual int SetRetuningThreshold(int state, UInt32 threshold)
		{
			AEBusCmdData bus = new AEBusCmdData((byte)0x3A);
			// State 0 maps to sub command 2, 1 maps to 1, and anything else maps to 3, the
			// configuration form, before the 32-bit threshold.
			if (state == 0)
				bus.WriteByte(2);
			else if (state == 1)
				bus.WriteByte(1);
			else
				bus.WriteByte(3);//configuration 

			bus.WriteUInt(threshold);
			return Comm.Execute(bus, true);
		}

		public virtual int SetTuneDelay(UInt32 time)
		{
			AEBusCmdData bus = new AEBusCmdData((byte)0x3c);
			bus.WriteUInt(time);
			//execute
			return Comm.Execute(bus, true);
		}

		public virtual int SetTuneDelay(int state, UInt32 delay)
		{
			AEBusCmdData bus = new AEBusCmdData((byte)0x3C);

			// sub command
			if (state == 0)
				bus.WriteByte(2);
			else if (state == 1)
				bus.WriteByte(1);
			else
				bus.WriteByte(0);

			//write the delay
			bus.WriteUInt(delay);
			//execute            
			return Comm.Execute(bus, true);
		}

		public virtual int SetFixedFrequency(UInt32 frequency)
		{
			AEBusCmdData bus = new AEBusCmdData((byte)0x3d);
			bus.WriteUInt(frequency);
			//execute
			return Comm.Execute(bus, true);
		}

		public virtual int SetFixedFrequency(int state, UInt32 frequency)
		{
			AEBusCmdData bus = new AEBusCmdData((byte)0x3d);
			// sub command

			if (state == 0)
				bus.WriteByte(2);
			else
				bus.WriteByte(1);

			bus.WriteUInt(frequency);
			//execute
			return Comm.Execute(bus, true);
		}

		public virtual int SetFixedFrequencyHertz(int state, UInt32 frequency)
		{
			AEBusCmdData bus = new AEBusCmdData((byte)0x3d);

			// Hertz values use sub commands 4 and 3 on the same 0x3d command, kept apart from 2
			// and 1 used by the other fixed-frequency overload. Mixing them up would send the
			// value in the wrong unit.
			if (state == 0)
				bus.WriteByte(4);
			else
				bus.WriteByte(3);

			bus.WriteUInt(frequency);
			//execute
			return Comm.Execute(bus, true);
		}

		// Asks the operator before sending anything, and a No answer returns 0 with no bus
		// traffic, so callers cannot tell a declined reset from a successful one by the return
		// value alone. Any other dialog result, including a closed box, goes on to send the reset.
		public virtual int Reset()
		{

			//prompt the user.
			if (AEMessageBox.Show("Reset Microprocesser?", MessageButtons.YesNo, MessageBoxIcon.None) != DialogResult.Yes)
				return 0;

			AEBusCmdData bus = new AEBusCmdData((byte)0x42);
			// The unit only resets when this exact byte follows the command, so it must not be
			// replaced by a caller value or left out.
			bus.WriteByte(0xAA); //required to reset.
			//execute
			int ret = Comm.Execute(bus, true);
			//check
			if (ret == 0)
				OnResetting();

			return ret;
		}

		// Unlock goes through UnlockAdvanced with argument 4, and OnUnlocked fires only when that
		// returns 0, so a failed unlock never raises it.
		public override int Unlock()
		{
			//call advanced version
			int ret = UnlockAdvanced(4);
			//check for complete
			if (ret == 0)
				OnUnlocked();

			return ret;
		}

		#region FromLinux

		public virtual int SetSerialPortParameters(Byte serialPort, Byte address, Byte rate, Byte serialInterface)
		{
			//create requested message - refer AEBUS documentation

			AEBusCmdData bus = new AEBusCmdData((byte)0x45);

			//write sub command 1
			bus.WriteByte(1);
			//request the Address
			bus.WriteByte(address);
			//request the serial Rate
			bus.WriteByte(rate);
			//request the serial mode/interface
			bus.WriteByte(serialInterface);
			//execute the command
			return Comm.Execute(bus, true);
		}

		public virtual int SetTime(RTC Time)
		{
			AEBusCmdData bus = new AEBusCmdData((byte)0x46);
			//write 
			bus.WriteByte(Time.Seconds);
			bus.WriteByte(Time.Minutes);
			bus.WriteByte(Time.Hours);
			bus.WriteByte(Time.DayOfWeek);
			bus.WriteByte(Time.Day);
			bus.WriteByte(Time.Month);
			bus.WriteByte(Time.Year);
			//execute
			return Comm.Execute(bus, true);
		}

		public virtual int SetIPAddress(Byte[] address)
		{
			// Network settings share 0x47 and are told apart by the leading byte: 0 for the IP
			// address, 1 for the gateway, 2 for the subnet mask, 5 for DHCP, 200 for the domain
			// name, 202 for DNS and 203 for the DNS configuration.
			AEBusCmdData bus = new AEBusCmdData((byte)0x47);

			//address
			bus.WriteByte(0);
			//write
			bus.WriteByteArray(address);
			//execute
			return Comm.Execute(bus, true);
		}

		public virtual int SetDefaultGateway(Byte[] address)
		{
			AEBusCmdData bus = new AEBusCmdData((byte)0x47);

			bus.WriteByte(1);
			//write
			bus.WriteByteArray(address);
			//execute
			return Comm.Execute(bus, true);
		}

		public virtual int SetSubnetMask(Byte[] address)
		{
			AEBusCmdData bus = new AEBusCmdData((byte)0x47);

			bus.WriteByte(2);
			//write
			bus.WriteByteArray(address);
			//execute
			return Comm.Execute(bus, true);
		}

		public virtual int SetDHCPEnable(bool enabled)
		{
			AEBusCmdData bus = new AEBusCmdData((byte)0x47);

			bus.WriteByte(5);
			//write
			bus.WriteBool(enabled);
			//execute
			return Comm.Execute(bus, true);
		}

		public virtual int SetConfigMode()
		{
			AEBusCmdData bus = new AEBusCmdData((byte)0x47);

			// The four fixed bytes are sent as they are, with no caller input.
			bus.WriteByte(56);
			bus.WriteByte(5);
			bus.WriteByte(1);
			bus.WriteByte(0);
			//execute
			return Comm.Execute(bus, true);
		}

		public virtual int SetDomainName(string name)
		{
			AEBusCmdData bus = new AEBusCmdData((byte)0x47);

			bus.WriteByte(200);
			//write null terminated string
			bus.WriteString(name);
			//execute
			return Comm.Execute(bus, true);
		}

		public virtual int SetDNSIPAddress(Byte[] address)
		{
			AEBusCmdData bus = new AEBusCmdData((byte)0x47);
			//primary
			bus.WriteByte(202);
			//write
			bus.WriteByteArray(address);
			//execute
			return Comm.Execute(bus, true);
		}

		public virtual int SetDNSConfiguration(UInt16 config)
		{
			AEBusCmdData bus = new AEBusCmdData((byte)0x47);

			bus.WriteByte(203);
			//write
			bus.WriteUShort(config);
			//execute
			return Comm.Execute(bus, true);
		}

		public virtual int SetDACState(Byte device, Byte channel, UInt16 value)
		{
			//create the requesting message - refer AEBUS documentation
			AEBusCmdData bus = new AEBusCmdData((byte)0x50);

			//store the value (device)
			bus.WriteByte(device);
			//store the value (channel)
			bus.WriteByte(channel);
			//store the value
			bus.WriteUShort(value);


			//write the I2C data
			return Comm.Execute(bus, true);
		}

		public virtual int SetFaultMasked(UInt16 code, bool masked)
		{
			//create a message
			AEBusCmdData bus = new AEBusCmdData((byte)0x52);

			// The masked flag goes before the fault code, the reverse of the parameter order.
			bus.WriteBool(masked); //masked out/in
			bus.WriteUShort(code); //fault code


			//write the I2C data
			return Comm.Execute(bus, true);
		}

		public virtual int SetUserCardOutputLatchData(Byte data)
		{
			//create a message
			AEBusCmdData bus = new AEBusCmdData((byte)0x53);

			// The leading byte picks the latch: 0 is the user card and 1 is the LED panel. Both
			// use command 0x53.
			bus.WriteByte(0);
			bus.WriteByte(data);	//data

			//write the I2C data
			return Comm.Execute(bus, true);
		}

		public virtual int SetLEDPanelOutputLatchState(Byte data)
		{
			//create a message
			AEBusCmdData bus = new AEBusCmdData((byte)0x53);

			bus.WriteByte(1);
			bus.WriteByte(data);	//data

			//write the I2C data
			return Comm.Execute(bus, true);
		}

		public virtual int ResetPerformanceMonitorStatistics()
		{
			AEBusCmdData bus = new AEBusCmdData((byte)0x57);

			// Unlike most commands here, 0x57 sets the sub command through the SubCommand property
			// instead of writing it into the payload.
			bus.SubCommand = 1;
			bus.WriteUShort(0);
			//write
			return Comm.Execute(bus, true);
		}

		// Layout is sub command 0x02, a 16-bit state of 0, a 32-bit scheme of 0, the 32-bit
		// address, the 16-bit offset with a zero pad, then the value widened to 32 bits. Example:
		// address 0x1000, offset 2, value 5 gives words 0, 0:0, 0x1000, 2, 0, 5.
		public virtual int SetMemoryAddressValue(UInt32 address, UInt16 offset, UInt16 value)
		{
			//Create requested message - refer AEBUS documentation
			AEBusCmdData bus = new AEBusCmdData((byte)0x57);

			bus.SubCommand = 0x02;
			bus.WriteUShort(0);
			//scheme
			bus.WriteUInt(0);
			//write
			bus.WriteUInt(address);
			//16 bits
			bus.WriteUShort(offset);
			bus.WriteUShort(0);
			//16 bits to write.
			bus.WriteUInt(value);
			//write
			return Comm.Execute(bus, true);
		}

		// The value is written as a 16-bit word followed by a zero word, so the field keeps the
		// same 32-bit width as the UInt form in the other overload, which writes value as a UInt.
		// The first word carries the caller's state where the other overload always sends 0.
		public virtual int SetMemoryAddressValue(UInt16 state, UInt32 address, UInt16 offset, UInt16 value)
		{

			AEBusCmdData bus = new AEBusCmdData((byte)0x57);

			//config
			bus.SubCommand = 0x02;
			//state
			bus.WriteUShort(state);
			//scheme
			bus.WriteUInt(0);
			//write
			bus.WriteUInt(address);
			//16 bits
			bus.WriteUShort(offset);
			bus.WriteUShort(0);
			//16 bits to write.
			bus.WriteUShort(value);
			bus.WriteUShort(0);
			//write
			return Comm.Execute(bus, true);
		}

		// Subs 0x05 to 0x08 and 0x0A share the layout destination, signed gain, then signed
		// offset. Only the sub command decides which input or power path is calibrated.
		public virtual int SetUserCardSetpointInputGainOffset(UInt16 destination, Int16 gain, Int16 offset)
		{

			AEBusCmdData bus = new AEBusCmdData((byte)0x57);
			//Create requested message - refer AEBUS documentation
			bus.SubCommand = 0x05;
			//request the data
			bus.WriteUShort(destination);
			//gain/offset
			bus.WriteShort(gain);
			bus.WriteShort(offset);
			//write
			return Comm.Execute(bus, true);
		}

		public virtual int SetUserCardForwardPowerGainOffset(UInt16 destination, Int16 gain, Int16 offset)
		{

			AEBusCmdData bus = new AEBusCmdData((byte)0x57);

			//Create requested message - refer AEBUS documentation
			bus.SubCommand = 0x06;
			//request the data
			bus.WriteUShort(destination);
			//gain/offset
			bus.WriteShort(gain);
			bus.WriteShort(offset);
			//write
			return Comm.Execute(bus, true);

		}

		public virtual int SetUserCardReflectedPowerGainOffset(UInt16 destination, Int16 gain, Int16 offset)
		{

			AEBusCmdData bus = new AEBusCmdData((byte)0x57);

			//Create requested message - refer AEBUS documentation
			bus.SubCommand = 0x07;
			//request the data
			bus.WriteUShort(destination);
			//gain/offset
			bus.WriteShort(gain);
			bus.WriteShort(offset);
			//write
			return Comm.Execute(bus, true);
		}

		public virtual int SetUserCardDeliveredPowerGainOffset(UInt16 destination, Int16 gain, Int16 offset)
		{

			AEBusCmdData bus = new AEBusCmdData((byte)0x57);

			//Create requested message - refer AEBUS documentation
			bus.SubCommand = 0x08;
			//request the data
			bus.WriteUShort(destination);
			//gain/offset
			bus.WriteShort(gain);
			bus.WriteShort(offset);
			//write
			return Comm.Execute(bus, true);

		}

		public virtual int SetUserCardDCBiasInputGainOffset(UInt16 destination, Int16 gain, Int16 offset)
		{

			AEBusCmdData bus = new AEBusCmdData((byte)0x57);
			//Create requested message - refer AEBUS documentation
			bus.SubCommand = 0x0A;
			//request the data
			bus.WriteUShort(destination);
			//gain/offset
			bus.WriteShort(gain);
			bus.WriteShort(offset);
			//write
			return Comm.Execute(bus, true);
		}

		// The leading word picks the tune-log action: 1 sets the mode, 2 starts logging and 3
		// stops it. All three share sub command 0x0B, so only this word tells them apart.
		public virtual int SetTuningLogMode(UInt16 mode)
		{

			AEBusCmdData bus = new AEBusCmdData((byte)0x57);

			//Create requested message - refer AEBUS documentation
			bus.SubCommand = 0x0B;
			//request the data (set tune logging mode)
			bus.WriteUShort(1);  //mode OR line pulsing
			bus.WriteUShort(mode);  //mode OR line pulsing
			bus.WriteUShort(0); //reserved
			//write
			return Comm.Execute(bus, true);
		}

		public virtual int StartTuneLogging(UInt16 mode)
		{
			AEBusCmdData bus = new AEBusCmdData((byte)0x57);

			//Create requested message - refer AEBUS documentation
			bus.SubCommand = 0x0B;
			//request the data (start tune logging)
			bus.WriteUShort(2);  //mode OR line pulsing         
			bus.WriteUShort(mode);  //mode OR line pulsing         
			bus.WriteUShort(0); //reserved
			//write
			return Comm.Execute(bus, true);
		}

		public virtual int StopTuneLogging()
		{
			AEBusCmdData bus = new AEBusCmdData((byte)0x57);

			//Create requested message - refer AEBUS documentation
			bus.SubCommand = 0x0B;
			//request the data (stop tune logging)
			bus.WriteUShort(3);
			// Stop has no mode, so a 32-bit zero pads the packet to the same length as the set and
			// start forms, which send a mode word plus a reserved word.
			bus.WriteUInt(0);
			//write
			return Comm.Execute(bus, true);

		}

		public virtual int SetFansEnabled(UInt16 fanSelection, bool enabled)
		{
			//create the requesting message - refer AEBUS documentation
			AEBusCmdData bus = new AEBusCmdData((byte)0x57);

			//select sub command 
			bus.SubCommand = (byte)0x0E;
			// Each set bit picks one fan, with bit 0 being fan 1. For example 0x0005 selects fans
			// 1 and 3, and 0 selects none.
			bus.WriteUShort(fanSelection);//bitfield of selecting fans (0 = fan1, 1 = fan2 ...)


			// The flag is inverted on the wire: true sends 0 and false sends 1. Keep this mapping
			// if the parameter is ever renamed.
			if (enabled)
				bus.WriteUShort(0);//enabled
			else
				bus.WriteUShort(1);//disabled


			//return result
			return Comm.Execute(bus, true);
		}

		// Internal and communication logging share sub command 0x15 and differ only in the type
		// byte, 0 here and 1 for communication. The on/off flag goes out as a 32-bit 1 or 0.
		public virtual int SetInternalLoggingEnabled(bool enabled)
		{
			//create the requesting message - refer AEBUS documentation
			AEBusCmdData bus = new AEBusCmdData((byte)0x57);

			//select sub command 
			bus.SubCommand = 0x15;

			//type
			bus.WriteByte(0); //internal

			//reserved
			bus.WriteByte(0);


			if (enabled)
				bus.WriteUInt(1);//enabled
			else
				bus.WriteUInt(0);//disabled


			//return result
			return Comm.Execute(bus, true);
		}

		public virtual int SetCommunicationLoggingEnabled(bool enabled)
		{
			//create the requesting message - refer AEBUS documentation
			AEBusCmdData bus = new AEBusCmdData((byte)0x57);

			//select sub command 
			bus.SubCommand = 0x15;

			//type
			bus.WriteByte(1); //communication

			//reserved
			bus.WriteByte(0);


			if (enabled)
				bus.WriteUInt(1);//enabled
			else
				bus.WriteUInt(0);//disabled

			//return result
			return Comm.Execute(bus, true);
		}

		#endregion

	}



}
