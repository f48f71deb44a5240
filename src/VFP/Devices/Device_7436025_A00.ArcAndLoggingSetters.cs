using System;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Forms;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.AutoRun;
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
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.EEPROM;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Statistics;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.EasyButton;

namespace VFP.Devices
{
	internal partial class Device_7436025_A00 : AEDevice, IResetStatistics, IPowerOnOff,
		IControlMode, IRegulationMode, ISetpoint,
		IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias,
		IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings,
		IBasicViewStandard,
		IFrequencyBasicAndRampTime, IFrequencyBasic, ITuningParameters, IGammaThreshold,
		IIgnitionMode, IFrequencyStep, IFrequencyStepGain, ISweepAutoFrequency,
		ISweepParameters, IFrequencySkip, IFrequencyTuningMode, IFrequencyTuningMaskTime,
		IFastIgnitionTuning, IFastIgnition,
		IPulsingMode, IPulsingParameters, ISyncDelaySinglePulsing, ISlaveSinglePulsing,
		IPulsingOutput, IPulseWarningErrorThreshold,
		IPulseWarningFaultStatus, IMeasuredPulsingParameters, IPulsingCapabilities,
		IPulseMeasurementDelays, IPulsingRamp, IPowerLimitsCorrectionCoeff,
		IPowerLimits, ISetPointRamping, IAutoStabilityExtended, IAutoStability, IReflectedPowerTimer,
		IControlLoopGain, ISetpointChangeMaskTime, IArcConfigurationReflectedPowerThreshold, IArcConfiguration,
		IArcStatus,
		INetwork, IWatchdog, IPINReadOnly,
		IExtendedPINReadOnly, IAutoRun,
		IPINEdit, IExtendedPINEdit, IPerformanceMonitorStatistics,
		IFanOperation4, IFanSpeed, IFanSmokeDetector2, ILEDPanel,
		IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration,
		IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
		ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider,
		IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl,
		IMeasurementData, IMeasurementCorrectionFactors,
		IMaskedFaultsNVSetState, IMaskedFaultsNV,
		IRegisterEditor32Bit, IDCSectionFPGA, IZynqRegisterSection,
		IThermistorDCRFColdplateHeatedAmbientDualInverter, IThermistorDCRFColdplateHeatedAmbient, IAirFlowCFM,
		IThermistorDeltaTemperature, IThermistorResistanceCorrection,
		IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInput,
		IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,

		IIMDControl,

        IRampingMemoryMode,

		ISerialPort, IRecipe, IEditRecipeFinalOutput, IEditRecipe,

	    ICexControl,
        IUserReadbackFilterConfig, IUserCardLowScale,

        IRealTimeClock,

        IEEPROMDigitalSignature,
        IEEPROM,

		IConfigFile,
		IStatisticsDisplay, IStatisticsSamplePulseMaskAcquisitionPercentMode, IStatisticsSamplePulseMaskAcquisition,
		IStatisticsSamplePulseMask, IStatisticsSampleParams,
		ILogging, ISmithChart, IMonitor,
		IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging,
		ISweepLog,
		IEasyButtonConfigFile, IEasyButton
    {

		/// <summary>
		/// sets the arc output signal control algorithm
		/// </summary>
		/// <param name="mode">controls what falls below arc threshold</param>
		public virtual int SetArcOutputSignalControl(ushort mode)
		{
			AEBusCmdData cmd = new AEBusCmdData( 36 );		// 0x24

			// Command 36 carries a one-byte arc parameter selector followed by a UShort value;
			// selector 7 is output signal control, and 8-11 are used by the methods below.
			cmd.WriteByte( 7 );
			cmd.WriteUShort( mode );
			return Comm.Execute( cmd, true );
		}

		/// <summary>
		/// Number of consecutive samples needed to be outside of the forward power(50W) window to be an arc.
		/// </summary>
		/// <param name="window">Number of consecutive points allowed to be out of the power window</param>
		public virtual int SetArcReflectionCoefficientWindow( ushort window )
		{
			AEBusCmdData cmd = new AEBusCmdData( 36 );		// 0x24

			cmd.WriteByte( 8 );
			cmd.WriteUShort( window );
			return Comm.Execute( cmd, true );
		}

		/// <summary>
		/// Reset Cumulative Arc Events Count
		/// </summary>
		public virtual int ResetCumulativeArcEvents( )
		{
			AEBusCmdData cmd = new AEBusCmdData( 36 );		// 0x24

			cmd.WriteByte( 9 );
			// The reset sends a value of 0 only because the arc command frame always ends in a
			// UShort.
			cmd.WriteUShort( 0 );
			return Comm.Execute( cmd, true );
		}

		/// <summary>
		/// Sets the gamma detection mode (new in fw13)
		/// </summary>
		/// <param name="mode">0=disabled, 1 forward point, 2 average of preceeding points </param>
		public virtual int SetArcGammaDetectionMode( ushort mode )
		{
			AEBusCmdData cmd = new AEBusCmdData( 36 );		// 0x24

			cmd.WriteByte( 10 );
			cmd.WriteUShort( mode );
			return Comm.Execute( cmd, true );
		}

		/// <summary>
		/// sets the reflected power threshold for arc detection
		/// </summary>
		/// <param name="threshold"></param>
		public virtual int SetArcReflectedPowerThreshold( ushort threshold )
		{
			AEBusCmdData cmd = new AEBusCmdData( 36 );		// 0x24

			cmd.WriteByte( 11 );
			cmd.WriteUShort( threshold );
			return Comm.Execute( cmd, true );
		}

		/// <summary>
		/// sets the Tuning Timeout value
		/// </summary>
        public virtual int SetTuningTimeoutValue(UInt32 timeout)
        {
			// The tuning timeout is sent as a raw 32-bit value with no sub-selector, and commands
			// 44-46, 58, 60 and 61 follow the same pattern.
			AEBusCmdData cmd = new AEBusCmdData( 32 );		// 0x20
			cmd.WriteUInt( timeout );
			return Comm.Execute( cmd, true );
		}

		/// <summary>
		/// sets the timeout value
		/// </summary>
        public virtual int SetWatchdogTimer(UInt16 timer)
		{
			AEBusCmdData cmd = new AEBusCmdData( 39 );		// 0x27

			// Selector 0 marks the watchdog timer value within command 39.
			cmd.WriteByte( 0 );
			cmd.WriteUShort( timer );
			return Comm.Execute( cmd, true );
		}

        /// <summary>
		/// sets the AEBus Timeout value
		/// </summary>
        public virtual int SetAEBusTimeOut(UInt16 time)
        {
            AEBusCmdData cmd = new AEBusCmdData(40);		// 0x28
            cmd.WriteUShort(time);
            return Comm.Execute(cmd, true);
        }

		/// <summary>
		/// sets min freq
		/// </summary>
		/// <param name="freq"></param>
		public virtual int SetMinimumTuningFrequency( UInt32 freq )
		{
			AEBusCmdData cmd = new AEBusCmdData( 44 );		// 0x2C
			cmd.WriteUInt( freq );
			return Comm.Execute( cmd, true );
		}

		/// <summary>
		/// sets max freq
		/// </summary>
		/// <param name="freq"></param>
		public virtual int SetMaximumTuningFrequency( UInt32 freq )
		{
			AEBusCmdData cmd = new AEBusCmdData( 45 );       // 0x2D
			cmd.WriteUInt( freq );
			return Comm.Execute( cmd, true );
		}
		
		/// <summary>
		/// sets the tuning start freq.
		/// </summary>
		public virtual int SetTuningStartFrequency( UInt32 frequency )
		{
			AEBusCmdData cmd = new AEBusCmdData( 46 );		// 0x2E
			cmd.WriteUInt( frequency );
			return Comm.Execute( cmd, true );
		}

		/// <summary>
		/// sets variable or fixed freq.
		/// </summary>
		public virtual int SetFrequencyMode( Byte mode )
		{
			AEBusCmdData cmd = new AEBusCmdData( 48 );		// 0x30

			// Command 48 carries a single byte that chooses between variable and fixed frequency.
			cmd.WriteByte( mode );
			return Comm.Execute( cmd, true );
		}
        
        /// <summary>
		/// sets the retuning threshold
		/// </summary>
        public virtual int SetRetuningThreshold(UInt32 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData( 58 );		// 0x3A
			cmd.WriteUInt( threshold );
			return Comm.Execute( cmd, true );
		}

		/// <summary>
		/// sets the tune delay
		/// </summary>
        public virtual int SetTuneDelay(UInt32 time)
        {
            AEBusCmdData cmd = new AEBusCmdData( 60 );		// 0x3C
			cmd.WriteUInt( time );
			return Comm.Execute( cmd, true );
		}

		/// <summary>
		/// sets the fixed freq.
		/// </summary>
        public virtual int SetFixedFrequency(UInt32 frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData( 61 );		// 0x3D
			cmd.WriteUInt( frequency );
			return Comm.Execute( cmd, true );
		}

        /// <summary>
		/// Attempt a reset of the micro controller
		/// </summary>
        public virtual int Reset()
        {
            // Declining the prompt returns 0, the same value as a successful reset, but
            // OnResetting is not raised; callers cannot use the return value alone to tell whether
            // a reset happened.
            if (Forms.AEMessageBox.Show("Reset Microprocesser?", Forms.MessageButtons.YesNo) != DialogResult.Yes)
                return 0;

            AEBusCmdData cmdData = new AEBusCmdData(66); // MCUResetCmd
			// 0xAA is the only argument this reset command is sent with.
			cmdData.WriteByte(0xAA);
            
            int cmdResult = Comm.Execute(cmdData, true);

            // OnResetting is raised only when the device accepts the command, so listeners never
            // see a reset that was refused or failed on the bus.
            if (cmdResult == 0) // perform success
                OnResetting();
			
			return cmdResult;
        }

		/// <summary>
		/// unlocks pins and extended pins
		/// </summary>
        public override int Unlock()
        {			
			// OnUnlocked fires only when the level-4 unlock returns 0.
			int res = UnlockAdvanced(4);
			if (res == 0)
				OnUnlocked();

			return res;
		}

		/// <summary>
		/// update parameters for serial port usage
		/// </summary>
		public virtual int SetSerialPortParameters( Byte serialPort, Byte address, Byte rate,
			Byte serialInterface )
		{
			AEBusCmdData cmd = new AEBusCmdData( 69 );		// 0x45
			// The device always receives port 1 here; the serialPort parameter never reaches the
			// frame.
			cmd.WriteByte( 1 );								// serial port
			cmd.WriteByte( address );
			cmd.WriteByte( rate );
			cmd.WriteByte( serialInterface );
			return Comm.Execute( cmd, true );
		}

        /// <summary>
		/// Sets the system time AESetCalanderDataCmd
		/// </summary>
        public virtual int SetTime(Forms.Configuration.RTC.RTC Time)
        {
            AEBusCmdData cmd = new AEBusCmdData(70);		// 0x46
            cmd.WriteByte(Time.Seconds);
            cmd.WriteByte(Time.Minutes);
            cmd.WriteByte(Time.Hours);
            // The frame order is seconds, minutes, hours, weekday, day, month, year; the device
            // reads fields by position, so this order must not change.
            cmd.WriteByte(Time.DayOfWeek);
            cmd.WriteByte(Time.Day);
            cmd.WriteByte(Time.Month);
            // Only the two low-order decimal digits of the year fit in this byte.
            cmd.WriteByte(Time.Year); // only the 2 low order decimal numbers
            return Comm.Execute(cmd, true);
        }

		/// <summary>
		/// set the IP Addy AESetNetworkAddressesCmd
		/// </summary>
        public virtual int SetIPAddress(byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData(71);		// 0x47

            // The first byte of command 71 selects the field: 0 IP, 1 gateway, 2 subnet, 5 DHCP,
            // 0x38 apply, 0xC8 domain name, 0xCA DNS address, 0xCB DNS configuration.
            cmd.WriteByte(0);
            // The array length is not checked here, so whatever length the caller passes is sent.
            cmd.WriteByteArray(address);
            return Comm.Execute(cmd, true);
        }

		/// <summary>
		/// set the default gateway AESetNetworkAddressesCmd
		/// </summary>
        public virtual int SetDefaultGateway(byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData(71);		// 0x47
            cmd.WriteByte(1);
			cmd.WriteByteArray(address);
            return Comm.Execute(cmd, true);
        }

		/// <summary>
		/// set the subnet mask AESetNetworkAddressesCmd
		/// </summary>
        public virtual int SetSubnetMask(byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData(71);		// 0x47
            cmd.WriteByte(2);
			cmd.WriteByteArray(address);
            return Comm.Execute(cmd, true);
        }

		/// <summary>
		/// AESetNetworkAddressesCmd
		/// </summary>
        public virtual int SetDHCPEnable(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(71);		// 0x47
			cmd.WriteByte( 5 ); // set DHCP enabled
            cmd.WriteBool(enabled);
            return Comm.Execute(cmd, true);
        }

		/// <summary>
		/// Applies setting of subnet mask, gateway, IP and DHCP settings
		/// </summary>
        public virtual int SetConfigMode()
        {
            AEBusCmdData cmd = new AEBusCmdData(71);		// 0x47
            // This selector applies the pending address and DHCP values, so it should follow the
            // individual Set calls for them to take effect.
            cmd.WriteByte(0x38);				// magic command
            // These three fixed bytes always go with the apply selector, whatever network values
            // were set before.
            cmd.WriteByte(5);
            cmd.WriteByte(1);
			cmd.WriteByte(0);
			return Comm.Execute(cmd, true);
        }

		/// <summary>
		/// currently not in help file
		/// </summary>
        public virtual int SetDomainName(string name)
        {
			AEBusCmdData cmd = new AEBusCmdData(71);		// 0x47
			cmd.WriteByte(0xC8);				// currently not in help file
			cmd.WriteString(name);
			return Comm.Execute(cmd, true);
        }

		/// <summary>
		/// currently not in help file
		/// </summary>
        public virtual int SetDNSIPAddress(byte[] address)
        {
			AEBusCmdData cmd = new AEBusCmdData(71);		// 0x47
			cmd.WriteByte(0xCA);				// currently not in help file
			cmd.WriteByteArray(address);
			return Comm.Execute(cmd, true);
        }

		/// <summary>
		/// currently not in help file
		/// </summary>
        public virtual int SetDNSConfiguration(UInt16 config)
        {
			AEBusCmdData cmd = new AEBusCmdData(71);		// 0x47
			cmd.WriteByte(0xCB);				// currently not in help file
			cmd.WriteUShort(config);
			return Comm.Execute(cmd, true);
        }

		/// <summary>
		/// This function can also be used to set the clock circuit bias
		/// </summary>
		/// <param name="device">DAC</param>
		/// <param name="channel">channel</param>
		/// <param name="value">value</param>
		public virtual int SetDACState( byte device, byte channel, UInt16 value )
		{
			AEBusCmdData cmd = new AEBusCmdData( 80 );		// 0x50

			// Device, channel and a 16-bit value are sent in that order.
			cmd.WriteByte( device );
			cmd.WriteByte( channel );
			cmd.WriteUShort( value );
			return Comm.Execute( cmd, true );
		}

		/// <summary>
		/// masks or unmasks a fault
		/// </summary>
		/// <param name="code">the fault code</param>
		/// <param name="masked">bool to indicate masked state</param>
		public virtual int SetFaultMasked( ushort code, bool masked )
		{
			AEBusCmdData cmd = new AEBusCmdData( 82 );		// 0x52

			// The masked flag goes before the fault code, the reverse of the parameter order;
			// swapping these writes would change the meaning of every byte the device reads.
			cmd.WriteBool( masked );
			cmd.WriteUShort( code );
			return Comm.Execute( cmd, true );
		}

		/// <summary>
		/// sets the user card output latch.
		/// </summary>
        public virtual int SetUserCardOutputLatchData(byte data)
        {
            AEBusCmdData cmd = new AEBusCmdData(83);		// 0x53
            // Latch target 0 is the user card and 1 is the LED panel, and the data byte is written
            // straight to that latch.
            cmd.WriteByte(0);
            cmd.WriteByte(data);
            return Comm.Execute(cmd, true);
        }

		/// <summary>
		/// sets the LED panel output latch
		/// </summary>
        public virtual int SetLEDPanelOutputLatchState(byte data)
        {
            AEBusCmdData cmd = new AEBusCmdData(83);		// 0x53
            cmd.WriteByte(1);
            cmd.WriteByte(data);
            return Comm.Execute(cmd, true);
        }

		/// <summary>
		/// resets the performance monitor
		/// </summary>
        public virtual int ResetPerformanceMonitorStatistics()
        {
            AEBusCmdData cmd = new AEBusCmdData(87);		// 0x57
            // Subcommand 1 with argument 0 resets all performance monitor statistics together.
            cmd.SubCommand = 1;
            cmd.WriteUShort(0); // reset all
            return Comm.Execute(cmd, true);
        }

		/// <summary>
		/// directly updates a memory address.
		/// </summary>
        public virtual int SetMemoryAddressValue(UInt32 address, UInt16 offset, UInt32 value)
        {
            AEBusCmdData cmd = new AEBusCmdData(87);		// 0x57
            cmd.SubCommand = 2;
			// The leading UShort and UInt zeros, and the zero after offset, keep address, offset
			// and value at the positions the device expects within this subcommand frame.
			cmd.WriteUShort(0);
            cmd.WriteUInt(0);
            cmd.WriteUInt(address);
            cmd.WriteUShort(offset);
            cmd.WriteUShort(0);
            cmd.WriteUInt(value);
            return Comm.Execute(cmd, true);
        }

		/// <summary>
		/// sets the user card gain and offset for setpoint input
		/// </summary>
		public virtual int SetUserCardSetpointInputGainOffset( UInt16 destination, Int16 gain, Int16 offset )
		{
			AEBusCmdData cmd = new AEBusCmdData( 87 );		// 0x57
			cmd.SubCommand = 5;

			// Subcommands 5-8 and 10 share the same destination, gain and offset layout, with gain
			// and offset signed.
			cmd.WriteUShort( destination );
			cmd.WriteShort( gain );
			cmd.WriteShort( offset );
			return Comm.Execute( cmd, true );
		}

		/// <summary>
		/// sets the user card gain and offset for forward power output
		/// </summary>
		public virtual int SetUserCardForwardPowerGainOffset( UInt16 destination, Int16 gain, Int16 offset )
		{
			AEBusCmdData cmd = new AEBusCmdData( 87 );		// 0x57
			cmd.SubCommand = 6;

			cmd.WriteUShort( destination );
			cmd.WriteShort( gain );
			cmd.WriteShort( offset );
			return Comm.Execute( cmd, true );
		}

		/// <summary>
		/// sets the user card gain and offset for reflected power output
		/// </summary>
		public virtual int SetUserCardReflectedPowerGainOffset( UInt16 destination, Int16 gain, Int16 offset )
		{
			AEBusCmdData cmd = new AEBusCmdData( 87 );		// 0x57
			cmd.SubCommand = 7;

			cmd.WriteUShort( destination );
			cmd.WriteShort( gain );
			cmd.WriteShort( offset );
			return Comm.Execute( cmd, true );
		}

		/// <summary>
		/// sets the user card gain and offset for Delivered power output
		/// </summary>
		public virtual int SetUserCardDeliveredPowerGainOffset( UInt16 destination, Int16 gain, Int16 offset )
		{
			AEBusCmdData cmd = new AEBusCmdData( 87 );		// 0x57
			cmd.SubCommand = 8;

			cmd.WriteUShort( destination );
			cmd.WriteShort( gain );
			cmd.WriteShort( offset );
			return Comm.Execute( cmd, true );
		}

		/// <summary>
		/// sets the user card gain and offset for DC Bias input
		/// </summary>
		public virtual int SetUserCardDCBiasInputGainOffset( UInt16 destination, Int16 gain, Int16 offset )
		{
			AEBusCmdData cmd = new AEBusCmdData( 87 );		// 0x57
			cmd.SubCommand = 10;

			cmd.WriteUShort( destination );
			cmd.WriteShort( gain );
			cmd.WriteShort( offset );
			return Comm.Execute( cmd, true );
		}
		
		/// <summary>
		/// sets the tuning log mode and resets the tuning log list
		/// </summary>
		public virtual int SetTuningLogMode( UInt16 mode )
		{
			AEBusCmdData cmd = new AEBusCmdData( 87 );		// 0x57
			cmd.SubCommand = 11;

			// The first UShort selects the tuning-log action: 1 sets mode, 2 starts and 3 stops
			// under the same subcommand 11.
			cmd.WriteUShort( 1 );
			cmd.WriteUShort( mode );
			cmd.WriteUShort( 0 );
			return Comm.Execute( cmd, true );
		}

		/// <summary>
		/// sets the tuning log enable
		/// </summary>
		public virtual int StartTuneLogging( UInt16 mode )
		{
			AEBusCmdData cmd = new AEBusCmdData( 87 );		// 0x57
			cmd.SubCommand = 11;

			cmd.WriteUShort( 2 );
			// The device ignores this field for a start request, but it must still be sent so the
			// frame keeps the same length as the set-mode form.
			cmd.WriteUShort( mode ); //unused
			cmd.WriteUShort( 0 );
			return Comm.Execute( cmd, true );
		}

		/// <summary>
		/// sets the tuning log enable
		/// </summary>
		public virtual int StopTuneLogging( )
		{
			AEBusCmdData cmd = new AEBusCmdData( 87 );		// 0x57
			cmd.SubCommand = 11;

			cmd.WriteUShort( 3 );
			// One UInt zero fills the same four bytes that the mode and trailing UShort occupy in
			// the other two tuning-log requests.
			cmd.WriteUInt( 0 );
			return Comm.Execute( cmd, true );
		}

		/// <summary>
		/// sets the fans enabled or disabled
		/// </summary>
		public virtual int SetFansEnabled( UInt16 fanSelection, bool enabled )
		{
			AEBusCmdData cmd = new AEBusCmdData( 87 );		// 0x57
			cmd.SubCommand = 14;

			cmd.WriteUShort( fanSelection );
			// The wire value is inverted from the flag: true sends 0 and false sends 1, so a
			// caller passing the device bit directly would toggle the opposite state.
			if ( enabled )
				cmd.WriteUShort( 0 );
			else
				cmd.WriteUShort( 1 );
			return Comm.Execute( cmd, true );
		}

        /// <summary>
        /// Enables or disables Internal (fault) logging
        ///
        /// 2021-05-04: Renamed from SetFaultLoggingEnabled to conform with
        /// PM 038-888-000D.
        /// </summary>
        public virtual int SetInternalLoggingEnabled( bool enabled )
        {
            AEBusCmdData cmd = new AEBusCmdData( 87 );		// 0x57
            cmd.SubCommand = 21;
            // Subcommand 21 takes a logging type byte (0 internal, 1 communication) and then an
            // action byte (0 enable, 1 reset, 2 restore defaults, 3 memory mode, 4 buffer mode, 5
            // process status mask), followed by a 32-bit argument.
            cmd.WriteByte(0); // logging type
            cmd.WriteByte(0); // cmd
            if ( enabled )
                cmd.WriteUInt( 1 );
            else
                cmd.WriteUInt( 0 );
            return Comm.Execute( cmd, true );
        }

        /// <summary>
        /// Enables or disables communication logging
        ///
        /// 2021-05-04: Renamed from SetInternalLoggingEnabled to conform with
        /// PM 038-888-000D.
        /// </summary>
        public virtual int SetCommunicationLoggingEnabled( bool enabled )
        {
            AEBusCmdData cmd = new AEBusCmdData( 87 );      // 0x57
            cmd.SubCommand = 21;
            cmd.WriteByte( 1 ); // logging type
            cmd.WriteByte( 0 ); // cmd
            if ( enabled )
                cmd.WriteUInt( 1 );
            else
                cmd.WriteUInt( 0 );
            return Comm.Execute( cmd, true );
        }

        /// <summary>
        /// Resets the internal (fault) log RAM.
        /// 
        /// 2021-05-14: Changed from ResetFaultLoggingRAMData to conform to
        /// PM 038-888-000D. (Do we need "RAM" when it can only be RAM?)
        /// </summary>
		public virtual int ResetInternalLogDataRAM( )
        {
            AEBusCmdData cmd = new AEBusCmdData( 87 );		// 0x57
            cmd.SubCommand = 21;
            cmd.WriteByte(0); // logging type
            cmd.WriteByte(1); // cmd
            // Under the reset action the 32-bit argument picks the store: 0 clears RAM, while
            // ResetInternalLogDataNVSRAM sends 1 to clear NVSRAM.
            cmd.WriteUInt(0);
            return Comm.Execute( cmd, true );
        }

        /// <summary>
        /// Resets the communication log RAM.
        ///
        /// 2021-05-14: Changed from ResetCommunicationLoggingRAMData to conform
        /// to PM 038-888-000D. (Do we need "RAM" when it can only be RAM?)
        /// </summary>
		public virtual int ResetCommunicationLogDataRAM( )
        {
            AEBusCmdData cmd = new AEBusCmdData( 87 );      // 0x57
            cmd.SubCommand = 21;
            cmd.WriteByte( 1 ); // logging type
            cmd.WriteByte( 1 ); // cmd
            cmd.WriteUInt( 0 );
            return Comm.Execute( cmd, true );
        }

        /// <summary>
        /// Resets the internal log NVSRAM.
        ///
        /// 2021-05-14: Changed from ResetFaultLoggingNVSRAMData to conform to
        /// PM 038-888-000D.
        /// </summary>
        public virtual int ResetInternalLogDataNVSRAM()
        {
            AEBusCmdData cmd = new AEBusCmdData(87);		// 0x57
            cmd.SubCommand = 21;
            cmd.WriteByte(0); // logging type
            cmd.WriteByte(1); // cmd
            cmd.WriteUInt(1);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Resets the communication log NVSRAM.
        ///
        /// 2021-05-14: Changed from ResetCommunicationLoggingNVSRAMData to conform to
        /// PM 038-888-000D.
        /// </summary>
        public virtual int ResetCommunicationLogDataNVSRAM()
        {
            AEBusCmdData cmd = new AEBusCmdData(87);      // 0x57
            cmd.SubCommand = 21;
            cmd.WriteByte(1); // logging type
            cmd.WriteByte(1); // cmd
            cmd.WriteUInt(1);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Restores the Internal logging configuration (FLASH and RAM) to defaults.
        ///
        /// 2021-05-14: Changed from RestoreFaultLoggingDefaultConfiguraton to conform
        /// to PM 038-888-000D.
        /// </summary>
 		public virtual int RestoreInternalLoggingDefaultConfiguration( )
        {
            AEBusCmdData cmd = new AEBusCmdData( 87 );		// 0x57
            cmd.SubCommand = 21;
            cmd.WriteByte(0); // logging type
            cmd.WriteByte(2); // cmd
            // The restore-defaults action still needs the four-byte argument; 1 is sent for both
            // logging types.
            cmd.WriteUInt(1);
            return Comm.Execute( cmd, true );
        }

        /// <summary>
        /// Restores the Communication logging configuration (FLASH and RAM) to defaults.
        ///
        /// 2021-05-14: Changed from RestoreCommunicationLoggingDefaultConfiguraton to
        /// conform to PM 038-888-000D.
        /// </summary>
		public virtual int RestoreCommunicationLoggingDefaultConfiguration( )
        {
            AEBusCmdData cmd = new AEBusCmdData( 87 );      // 0x57
            cmd.SubCommand = 21;
            cmd.WriteByte( 1 ); // logging type
            cmd.WriteByte( 2 ); // cmd
            cmd.WriteUInt( 1 );
            return Comm.Execute( cmd, true );
        }

        /// <summary>
        /// Changes the logging memory mode (FLASH or RAM) for Internal logging.
        ///
        /// Note: Use '0' for RAM, '1' for FLASH.
        ///
		/// 2021-05-04: Changed name from SetFaultLoggingMode to be explicit about
		/// which logging we're affecting.
		///
		/// 2021-05-20: Changed the name because the previous name didn't conform
		/// to Power Module documentation. The documentation said that `WriteByte(0)`
		/// was missing, so `SetFaultLoggingMode` was missing an operand (even though
		/// I added an extra `WriteUInt` to tell it it was 'FLASH'). Now with the
		/// correct byte, per the documentation, the memory would have been set to
		/// 'multi-shot'. So, for now, I just wrote new methods to replace the old one.
        /// </summary>
        public virtual int SetInternalLoggingMemoryMode(uint mode)
        {
            const int LogType = 0;
            const int SetupMode = 3;
            
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 21;
            cmd.WriteByte(LogType);
            cmd.WriteByte(SetupMode);
            // The mode goes out unchecked, so any value other than 0 (RAM) or 1 (FLASH) reaches
            // the device unchanged.
            cmd.WriteUInt(mode);
            return Comm.Execute( cmd, true );
        }

        /// <summary>
        /// Changes the logging memory mode (FLASH or RAM) for Communication logging.
        ///
        /// Note: Use '0' for RAM, '1' for FLASH.
        ///
		/// 2021-05-04: Changed name from SetCommunicationLoggingMode to be explicit about
		/// which logging we're affecting.
		///
		/// 2021-05-20: Changed the name because the previous name didn't conform
		/// to Power Module documentation. The documentation said that `WriteByte(0)`
		/// was missing, so `SetCommunicationLoggingMode` was missing an operand (even though
		/// I added an extra `WriteUInt` to tell it it was 'FLASH'). Now with the
		/// correct byte, per the documentation, the memory would have been set to
		/// 'multi-shot'. So, for now, I just wrote new methods to replace the old one.
        /// </summary>
        public virtual int SetCommunicationLoggingMemoryMode(uint mode)
        {
            const int LogType = 1;
            const int SetupMode = 3;

            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 21;
            cmd.WriteByte(LogType);
            cmd.WriteByte(SetupMode);
            cmd.WriteUInt(mode);
            return Comm.Execute( cmd, true );
        }

        /// <summary>
        /// Changes the logging memory buffer mode (Wrap-around or Single-shot)
        /// for Internal logging
        ///
        /// Note: Use '1' for Wrap-around, '0' for Single-shot.
        ///
		/// 2021-05-04: Changed name from SetInternalLoggingMemoryBufferMode to be explicit about
		/// which logging we're affecting.
		///
		/// 2021-05-20: Changed the name because the previous name didn't conform
		/// to Power Module documentation. The documentation said that `WriteByte(1)`
		/// was missing, so `SetInternalLoggingMemoryBufferMode` was missing an operand (even though
		/// I added an extra `WriteUInt` to tell it it was 'QuadBuffer'). Now with the
		/// correct byte, per the documentation, the memory mode to be set would have been
		/// 'single-shot'. So, for now, I just wrote new methods to replace the old one.
        /// </summary>
        public virtual int SetInternalLoggingMemoryBufferMode(uint mode)
        {
            const int LogType = 0;
            const int SetupMode = 4;

            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 21;
            cmd.WriteByte(LogType);
            cmd.WriteByte(SetupMode);
            // The value goes out unchecked: 1 means wrap-around and 0 means single-shot.
            cmd.WriteUInt(mode);
            return Comm.Execute( cmd, true );
        }

        /// <summary>
        /// Changes the logging memory buffer mode (Wrap-around or Single-shot)
        /// for Communication logging
        ///
        /// Note: Use '1' for Wrap-around, '0' for Single-shot.
        ///
		/// 2021-05-04: Changed name from SetCommunicationLoggingMemoryBufferMode to be explicit about
		/// which logging we're affecting.
		///
		/// 2021-05-20: Changed the name because the previous name didn't conform
		/// to Power Module documentation. The documentation said that `WriteByte(1)`
		/// was missing, so `SetCommunicationLoggingMemoryBufferMode` was missing an operand (even though
		/// I added an extra `WriteUInt` to tell it it was 'QuadBuffer'). Now with the
		/// correct byte, per the documentation, the memory mode to be set would have been
		/// 'single-shot'. So, for now, I just wrote new methods to replace the old one.
        /// </summary>
        public virtual int SetCommunicationLoggingMemoryBufferMode(uint mode)
        {
            const int LogType = 1;
            const int SetupMode = 4;
            
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 21;
            cmd.WriteByte(LogType);
            cmd.WriteByte(SetupMode);
            cmd.WriteUInt(mode);
            return Comm.Execute( cmd, true ); 
        }

        /// <summary>
        /// Set the internal logging process status mask.
        ///
        /// Note: '1' bits trigger events, '0' don't.
        ///
		/// 2021-05-04: Changed name from 'SetFaultLoggingProcessStatus' to be explicit about
		/// which logging it's adjusting. Also changed name of 'mask' from 'status'.
        /// </summary>
        public virtual int SetInternalLoggingProcessStatusMask(uint mask)
        {
            AEBusCmdData cmd = new AEBusCmdData( 0x57 );
            cmd.SubCommand = 21;
            cmd.WriteByte(0); // logging type
            cmd.WriteByte(5); // cmd
            // Each set bit selects a process status condition that triggers a log event.
            cmd.WriteUInt(mask);
            return Comm.Execute( cmd, true );
        }

        /// <summary>
        /// Configures a logging event.
        ///
		/// 2021-05-05: Changed parameters a bit, and also changed names. Previously, code that used this
		/// function was significantly different in the format. I think it turns out 
		/// we were doing it wrong, because we were writing a single byte for `commandData` and also passing in
		/// a boolean. I already changed the code that uses this, as well as the method signature. We now write
		/// all the bytes. See "Chapter 16 - Power Module Developer's Guide," TLDCU-I502.
		///
		/// Note: Polarity: Use '1' for 'press&amp;hold,' '0' for 'press&amp;hold.'
		///		  Priority: Use '1' for highest, '0' for lowest.
        /// </summary>
        /// <param name="eventNumber">Which event this is to configure (base 1)</param>
        /// <param name="enabled">Indicates whether this event is enabled (1) or disabled (0)</param>
        /// <param name="polarity">The press&amp;hold condition of the event</param>
        /// <param name="listControl">Unknown</param>
        /// <param name="timeBase">Unknown</param>
        /// <param name="preTriggerEvents">Unknown</param>
        /// <param name="postTriggerEvents">Unknown</param>
        /// <param name="rfLoggingMode">Unknown</param>
        /// <param name="commandNumber">Which command is to be run when this event occurs.</param>
        /// <param name="commandData">The arguments to the command to be run</param>
        /// <returns></returns>
        public virtual int SetInternalLoggingEvent(
            byte eventNumber,
            bool enabled,
            byte polarity, 
            byte listControl,
            byte timeBase,
            byte preTriggerEvents,
            byte postTriggerEvents,
            byte rfLoggingMode,
            byte commandNumber,
            byte[] commandData)
        {
            // max 16 bytes for commandData
            if (commandData.Length > 16)
                return -1;

            AEBusCmdData cmd = new AEBusCmdData( 0x57 );
            cmd.SubCommand = 22;
            cmd.WriteByte(eventNumber);
            cmd.WriteBool(enabled);
            cmd.WriteByte(polarity);
            cmd.WriteByte(listControl);
            cmd.WriteByte(timeBase);
            cmd.WriteByte(preTriggerEvents);
            cmd.WriteByte(postTriggerEvents);
            cmd.WriteByte(rfLoggingMode);
            cmd.WriteByte(commandNumber);
            // The explicit length byte lets the device find the end of a variable-length payload,
            // so it must match the array written next; an empty array sends a length of 0 and no
            // data.
            cmd.WriteByte((byte)commandData.Length);
            cmd.WriteByteArray(commandData);
            return Comm.Execute( cmd, true );
        }

        /// <summary>
        /// Enables or disables the data port.
        /// </summary>
        public virtual int SetCommunicationInterfaceColdfireHostPortEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData( 0x57 );
            cmd.SubCommand = 23;
            // The first byte chooses the interface (1 host port, 2 flash port, 4 ethernet), and
            // the second byte is 1 to enable or 0 to disable it.
            cmd.WriteByte(1);
            if (enabled)
                cmd.WriteByte(0x1);
            else
                cmd.WriteByte(0x0);
            return Comm.Execute( cmd, true );
        }
        
        /// <summary>
        /// Enables or disables the flash port.
        ///
        /// Note: the flash port of the main coldfire is a bus that isn't connected to the FPGA.
        /// This link just gets closed so it can be disabled so its easy to see if there are problems.
        /// No communication can happen on this bus becuase it isn't connected to anything and isn't
        /// controllable. This bit has no meaning.
        /// </summary>
        public virtual int SetCommunicationInterfaceColdfireFlashPortEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData( 0x57 );
            cmd.SubCommand = 23;
            cmd.WriteByte(2);
            if (enabled)
                cmd.WriteByte(0x1);
            else
                cmd.WriteByte(0x0);
            return Comm.Execute( cmd, true );
        }

        /// <summary>
        /// Enables or disables the ethernet port.
        /// </summary>
        public virtual int SetCommunicationInterfaceEthernetPortEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData( 0x57 );
            cmd.SubCommand = 23;
            cmd.WriteByte(4);
            if (enabled)
                cmd.WriteByte(0x1);
            else
                cmd.WriteByte(0x0);
            return Comm.Execute( cmd, true );
        }

		/// <summary>
		/// Sets the FPGA RF Drive Status Register
		/// </summary>
		public virtual int SetRFDriveStatus(ushort RFDriveStatus)
		{
			AEBusCmdData cmd = new AEBusCmdData( 0x57 );
			cmd.SubCommand = 25;
			// The whole 16-bit register value is sent as given.
			cmd.WriteUShort(RFDriveStatus);
			return Comm.Execute( cmd, true );
		}


		/// <summary>
        ///     Sets the sweep log freeze mode.
		///     
        ///     Products with firmware up to version 12.00 and 13.00 do not logs events when the selected log is 
        ///     full.
		///     
        ///     This command allows the user to select the behavior for when the log is full. The default is
        ///     overwrite. When freeze mode is enabled, the log at the index when it hits is size is kept.
		/// </summary>
		/// <param name="freeze">True to freeze the log.</param>
		/// <returns>0 for success.</returns>
		public virtual int SetSweepLogFreeze(bool freeze)
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 27;
            // Subcommand 27 takes a UShort action (0 freeze, 1 single-shot, 2 reset, 3
            // frequency-change trigger) followed by a UInt flag.
            cmd.WriteUShort(0);
            if (freeze)
                cmd.WriteUInt(1);
            else
                cmd.WriteUInt(0);
            return Comm.Execute(cmd, true);
        }
        
        /// <summary>
        ///     Sets the sweep log single-shot mode.
		///     
        ///     Products with firmware up to version 12.00 and 13.00 do not logs events when the selected log is 
        ///     full.
		///     
        ///     This command allows the user to select whether to run a sweep after the log is full.
        ///     It also resets the write index of the log.
		/// </summary>
		/// <param name="enabled">True to enable single-shot mode.</param>
		/// <returns>0 for success.</returns>
        public virtual int SetSweepLogSingleShotMode(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 27;
            cmd.WriteUShort(1);
            if (enabled)
                cmd.WriteUInt(1);
            else
                cmd.WriteUInt(0);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        ///     Resets the sweep log.
        /// 
        ///     Each time a sweep starts, the performance log, sweep log and frequency tuning log are
        ///     reset when they hit their respective size limits.
        ///     
        ///     Sending this command will manually reset the sweep log at the current write location.
        ///     This command has no paramaters.
		/// </summary>
		/// <returns>0 for success.</returns>
        public virtual int ResetSweepLog()
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 27;
            cmd.WriteUShort(2);
            // Reset has no parameter, but the UInt still has to be sent to keep the frame length.
            cmd.WriteUInt(0);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        ///     Sets the sweep log frequency change trigger mode.
		/// </summary>
		/// <param name="enabled">True to enable the trigger mode.</param>
		/// <returns>0 for success.</returns>
        public virtual int SetSweepLogFrequencyChangeTriggerMode(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 27;
            cmd.WriteUShort(3);
            if (enabled)
                cmd.WriteUInt(1);
            else
                cmd.WriteUInt(0);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Changes the phase offset calibration values in the CEX board
        /// </summary>
        /// <param name="destination">0 - Drive Signal, 1 - Secondary RF Bias Signal</param>
        /// <param name="offset">Working phase offset in degrees</param>
        public virtual int SetCEXPhaseOffsetCalibration(UInt16 destination, UInt16 offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 29;
            cmd.WriteUShort(destination);
            // This zero sits between destination and offset so that the offset lands in the slot
            // the device reads.
            cmd.WriteUShort(0);
            cmd.WriteUShort(offset);
            return Comm.Execute(cmd, true);
        }

		/// <summary>
		/// Might be that this can set both the clock & RF Bias Min/Max limits
		/// User should be able to set both min(default as 0kHz) and max (default as 13.56MHz)
		/// ctrler version 0 = main clock
		/// ctrler version 1 = secondary clock
		/// </summary>
        public virtual int SetRFBiasDACCalValues(ushort Destination, ushort MinFrequency, ushort MaxFrequency)
        {
			AEBusCmdData cmd = new AEBusCmdData( 87 );
			cmd.SubCommand = 30;
			// Destination goes out unchanged here, while SetRFBiasDAC2CalValues sends 2 or 3 under
			// the same subcommand, so values 2 and 3 passed here reach the same targets as that
			// method.
			cmd.WriteUShort(Destination);
			/*Secondary Clock => default 400kHz*/
			cmd.WriteUShort(MinFrequency);
			/*Secondary Clock =>default 1.02MHz*/
			cmd.WriteUShort(MaxFrequency);
			return Comm.Execute( cmd, true );
        }

        /// <summary>
        /// Might be that this can set the RF Bias secondary Min/Max limits
		/// This function can set the RF Bias secondary- controller version 1
		/// User should be able to set both min(default as 0kHz) and max (default as 13.56MHz)
		/// ctrler version 0 = main clock
		/// ctrler version 1 = secondary clock
        /// </summary>
        public virtual int SetRFBiasDAC2CalValues(ushort Destination, ushort MinFrequency, ushort MaxFrequency)
        {
			AEBusCmdData cmd = new AEBusCmdData(87);
			cmd.SubCommand = 30;
            // Any nonzero Destination selects selector 3, so only 0 picks selector 2; unlike
            // SetRFBiasDACCalValues, the caller's value is never sent as-is.
            if (Destination == 0) // controller 0: main clock
                cmd.WriteUShort(0x0002);
            else // controller 1: secondary clock
                cmd.WriteUShort(0x0003);

            /*Secondary Clock => default 400kHz*/
            cmd.WriteUShort(MinFrequency);
            /*Secondary Clock => default 1.02MHz*/
            cmd.WriteUShort(MaxFrequency);
			return Comm.Execute( cmd, true );
		}

        /// <summary>
        /// Sets the user resistance correction for the specified thermistor
        /// </summary>
        /// <param name="Destination">0 = RF Bias Main Shelf, 1 = RF Bias Secondary Shelf</param>
        /// <param name="Thermistor">0 = Ambient, 1 = Cold, 2 = Hot</param>
        /// <param name="ResistanceCorrection"></param>
        public virtual int SetThermistorResistanceCorrection(UInt16 Destination, UInt16 Thermistor, Int16 ResistanceCorrection)
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 32;
            // Destination and thermistor select the target (destinations 0 and 1, thermistors
            // 0-2); the correction is written as a signed value.
            cmd.WriteUShort(Destination);
            cmd.WriteUShort(Thermistor);
            cmd.WriteShort(ResistanceCorrection);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the DC/RF Coldplate and Ambient thermistors' temperature correction factor.
        ///
        /// 2021-05-25: Added to support the Control Program; we weren't previously providing a method to
        /// set the delta temperature on the thermistors. This command was used by the Kinetics Generator, but
        /// I don't know if 'thermistor' refers to 'input sense' thermistors, coldplate thermistors, etc., so we
        /// might need to find out and write another command, as well.
        /// </summary>
        /// <param name="Destination">0 = RF Shelf, 1 = DC Shelf</param>
        /// <param name="ThermistorDeltaTemperature">Degrees Celcius (With possible offset?)</param>
        /// <returns></returns>
        /**
         *  Byte 0 : Command 87
         *  Byte 1 : Sub Command 33
         *  Byte 2 - 3 : 0 = RF Shelf, 1 = DC Shelf
         *  Byte 4 - 5 : Thermistor Delta Temperature(MSW)
         *  Byte 6 - 7 : Thermistor Delta Temperature(LSW)
         *  Note:
            Degrees Celcius divided by 2 raised to the 8(2^8)
            multiplied by 65536.
         * */
        public virtual int SetThermistorDeltaTemperature(UInt16 Destination, float ThermistorDeltaTemperature)
        {
            const int SUB = 33;
            const uint bitShiftSize = 8;//value used for power of 2, 2x2x2x2x2x2x2x2==256==2^8
            const uint powerExp = 65536;
            //SUB Command(33)
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = SUB;
            // The cast is a no-op because Destination is already a UInt16; the destination
            // occupies bytes 2-3 of the frame, ahead of the four temperature bytes.
            cmd.WriteUShort((ushort)Destination);

            //Delta Temperature 4 bytes sent w/ offset
            ThermistorDeltaTemperature /= (float)Math.Pow(2, bitShiftSize);
            ThermistorDeltaTemperature *= (powerExp);
            
            // Convert.ToInt32 rounds to the nearest integer (halves go to the even value) and
            // throws OverflowException if the scaled value is outside the Int32 range, so inputs
            // beyond roughly ±2^23 cannot be sent.
            cmd.WriteInt(Convert.ToInt32(ThermistorDeltaTemperature));
                       
            return Comm.Execute(cmd, true);
        }
    }
}
