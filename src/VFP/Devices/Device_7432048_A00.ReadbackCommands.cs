/*
 * Reads settings, measurements and status back from the generator over the AE bus. Each method
 * builds an AEBusCmdData for a command number, appends selector bytes or sets a SubCommand, and
 * runs it through Comm.Execute. On a zero return it decodes ReceivedData at fixed offsets into its
 * out or ref parameters; any non-zero return is passed back unchanged and nothing is decoded.
 * Methods with out parameters zero them first, so a failure yields 0 or false, while ref
 * parameters keep the caller's value on failure. Shared state is limited to PulseArcMode, the
 * fault and warning description caches and the ModuleIDToI2CAddr lookup.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Linq;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.SmithChart;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;

namespace VFP.Devices {
    internal partial class Device_7432048_A00 : AEDevice
	    , IPowerOnOff // Main/Input
        , IControlMode // Main/Input
        , IRegulationMode // Main/Input
        , ISetpoint // Main/Input
	    , IPowerReadoutSingleDualPulsing // Main/Readout
        , IFrequencyReadoutSingleDualPulsing // Main/Readout
        , IExternalReadbackBias // Main/Readout
	    , IUnitInfo // Main/Info
        , IFenneRo // Main/Info
        , IProcessStatus // Main/Info
        , IGeneratorReadings // Main/Info
        , IFaultsWarningsNoClear // Main/Info
        , IBasicViewStandard // Main
	    , IFrequencyBasic // Configuration/Frequency
        , ITuningParameters // Configuration/Frequency
        , IGammaThreshold // Configuration/Frequency
        , IFrequencyStep // Configuration/Frequency
        , IFrequencyStepGain // Configuration/Frequency
        , ITuningStep // Configuration/Frequency
	    , IPulsingModeMinimal // Configuration/Pulsing
        , IPulsingParametersMinusPulseArc // Configuration/Pulsing
        , ISyncDelaySinglePulsingMinimal // Configuration/Pulsing
        , IPulsingOutputMinimal // Configuration/Pulsing
	    , IPowerLimits // Configuration/Limits
	    , ISetPointRamping // Configuration/SetpointRamping
	    , IArcStatusMinusCumulative // Configuration/ArcManagement
	    , INetworkBasic // Configuration/Network
	    , IWatchdog // Configuration/Watchdog
	    , IPINReadOnly // Configuration/PIN
	    , IAutoRun // AutoRun

        , IPINEdit // Technical/PIN
	    , IPerformanceMonitorStatistics // Technical/PerformanceMonitor
	    , ILEDPanelMinusCalibration // Technical/LEDPanel
	    , IDCVoltageOffsetCalibration // Technical/DCSection
        , IDCCurrentOffsetCalibration // Technical/DCSection
	    , ILoopOperationSendOnlyRFBiasDrive // Technical/ControlLoop
	    , IDACSlider // Technical/ControlLoop
	    , IMotherboardOnboardADC // Technical/SPIBusADCData
        , IUserCardADC // Technical/SPIBusADCData
        , IDCSectionADC2 // Technical/SPIBusADCData
        , IDCSectionADC1 // Technical/SPIBusADCData
        , IMeasurementOnboardADC // Technical/SPIBusADCData
	    , IMeasurementData // Technical/Measurement
        , IMeasurementCorrectionFactors // Technical/Measurement
	    , IRegisterEditor // Technical/DMA
	    , IThermistorDCRFColdplateHeatedAmbient // Technical/Thermistor
        , IThermistorDeltaTemperature // Technical/Thermistor
        , IThermistorResistanceCorrection // Technical/Thermistor
	    , IOutputLatchData // Technical/UserCard
        , IInputLatchData // Technical/UserCard
        , IUserCardSetpointInput // Technical/UserCard
        , IUserCardDCBiasInput // Technical/UserCard
        , IForwardPowerDAC // Technical/UserCard
        , IReflectedPowerDAC // Technical/UserCard
        , IDeliveredPowerDAC // Technical/UserCard

        , ISerialPort // Configuration/SerialPort
        , IRealTimeClock // Configuration/RTC
        , IEEPROMDigitalSignature // EEPROM
        , IEEPROM // EEPROM
        , ILogging // Logging
        , ISmithChart // SmithChart
        , IMonitor // Monitor
        , IDataLogging // DataLogging
        , IInternalLogging // DataLogging
        , ILoggingEvent // DataLogging
        , ICommunicationLogging // DataLogging
        , ISweepLog // SweepLog
        , ITuningLog // TuningLog
        , IEasyButton // EasyButton
    {
		// Command 172 serves four pulse readbacks, told apart by the short selector written first
		// (5 here, 6, 7 and 8 below). The first two reply bytes are read as an unsigned 16-bit
		// value.
		public virtual int GetPulseMemoryMode( out ushort mode )
		{
            mode = 0;
            AEBusCmdData data = new AEBusCmdData( 172 );
			data.WriteShort( 5 );
			int retval = Comm.Execute( data );
			if( retval != 0 ) return retval;
			mode = BitConverter.ToUInt16( data.ReceivedData, 0 );

            return retval;
        }

        public virtual int GetPulseExplicitEnableMode( out ushort mode )
		{
            mode = 0;
            AEBusCmdData data = new AEBusCmdData( 172 );
			data.WriteShort( 6 );
			int retval = Comm.Execute( data );
			if( retval != 0 ) return retval;
			mode = BitConverter.ToUInt16( data.ReceivedData, 0 );

            return retval;
        }

        // BitConverter.ToBoolean looks at only the first reply byte, so any non-zero byte reads as
        // enabled.
        public virtual int GetPulseEnabled( out bool enabled )
		{
            enabled = false;
            AEBusCmdData data = new AEBusCmdData( 172 );
			data.WriteShort( 7 );
			int retval = Comm.Execute( data );
			if( retval != 0 ) return retval;
			enabled = BitConverter.ToBoolean( data.ReceivedData, 0 );

            return retval;
        }

        public virtual int GetPulseArcManagementMode( out ushort mode )
		{
            mode = 0;
            AEBusCmdData data = new AEBusCmdData( 172 );
			data.WriteShort( 8 );
			int retval = Comm.Execute( data );
			if( retval != 0 ) return retval;
			mode = BitConverter.ToUInt16( data.ReceivedData, 0 );
			// Only this readback stores its result on the device object, and only after a
			// successful Execute, so PulseArcMode holds the last mode read and is left alone when
			// the read fails.
			PulseArcMode = mode;

            return retval;
        }

        // Command 173 takes no request payload. Because dissipation is ref, a failed read leaves
        // the caller's previous value in place.
        public virtual int GetPowerDissipation( ref ushort dissipation )
		{
            AEBusCmdData data = new AEBusCmdData( 173 );
			int retval = Comm.Execute( data );
			if( retval != 0 ) return retval;
			dissipation = BitConverter.ToUInt16( data.ReceivedData, 0 );

            return retval;
        }

        // Device and channel are appended as one byte each in that order, so the request payload
        // is two bytes and the reply's first two bytes hold the DAC value.
        public virtual int GetDACState( byte device, byte channel, ref ushort value )
		{
            AEBusCmdData data = new AEBusCmdData( 174 );
			data.WriteByte( device );
			data.WriteByte( channel );
			int retval = Comm.Execute( data );
			if( retval != 0 ) return retval;
			value = BitConverter.ToUInt16( data.ReceivedData, 0 );

            return retval;
        }

        // The latch state is the single first reply byte; any further reply bytes are ignored.
        public virtual int GetUserCardInputLatchData( ref byte data )
		{
            AEBusCmdData aeCmdData = new AEBusCmdData( 180 );
			aeCmdData.WriteByte( 0 );
			int retval = Comm.Execute( aeCmdData );
			if( retval != 0 ) return retval;
			data = aeCmdData.ReceivedData[ 0 ];

            return retval;
        }

        // Command 181 returns a variable-length block whose selector byte picks the source (0
        // here, then 2, 3, 4 and 5 in the methods below). A new array sized to ReceivedDataLength
        // replaces the caller's array, so its length follows the reply; on failure the caller's
        // reference is left unchanged.
        public virtual int GetSPIMotherboardOnboardADCData( ref byte[] data )
		{
            AEBusCmdData aeCmdData = new AEBusCmdData( 181 );
			aeCmdData.WriteByte( 0 );
			int retval = Comm.Execute( aeCmdData );
			if( retval != 0 ) return retval;
			data = new byte[ aeCmdData.ReceivedDataLength ];
			Array.Copy( aeCmdData.ReceivedData, data, data.Length );

            return retval;
        }

        public virtual int GetSPIUserCardADCData( ref byte[] data )
		{
            AEBusCmdData aeCmdData = new AEBusCmdData( 181 );
			aeCmdData.WriteByte( 2 );
			int retval = Comm.Execute( aeCmdData );
			if( retval != 0 ) return retval;
			data = new byte[ aeCmdData.ReceivedDataLength ];
			Array.Copy( aeCmdData.ReceivedData, data, data.Length );

            return retval;
        }

        public virtual int GetSPIDCSectionADC2Data( ref byte[] data )
		{
            AEBusCmdData aeCmdData = new AEBusCmdData( 181 );
			aeCmdData.WriteByte( 3 );
			int retval = Comm.Execute( aeCmdData );
			if( retval != 0 ) return retval;
			data = new byte[ aeCmdData.ReceivedDataLength ];
			Array.Copy( aeCmdData.ReceivedData, data, data.Length );

            return retval;
        }

        public virtual int GetSPIDCSectionADC1Data( ref byte[] data )
		{
            AEBusCmdData aeCmdData = new AEBusCmdData( 181 );
			aeCmdData.WriteByte( 4 );
			int retval = Comm.Execute( aeCmdData );
			if( retval != 0 ) return retval;
			data = new byte[ aeCmdData.ReceivedDataLength ];
			Array.Copy( aeCmdData.ReceivedData, data, data.Length );

            return retval;
        }

        public virtual int GetSPIMeasurementOnboardADCData( ref byte[] data )
		{
            AEBusCmdData aeCmdData = new AEBusCmdData( 181 );
			aeCmdData.WriteByte( 5 );
			int retval = Comm.Execute( aeCmdData );
			if( retval != 0 ) return retval;
			data = new byte[ aeCmdData.ReceivedDataLength ];
			Array.Copy( aeCmdData.ReceivedData, data, data.Length );

            return retval;
        }

        // Command 182 replies with four signed 32-bit values in the host byte order that
        // BitConverter uses; the selector byte (0 here, 1 and 2 in the next two methods) picks the
        // variant, while the layout stays the same.
        public virtual int GetUncorrectedVoltageMeasurementData( ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI )
		{
            AEBusCmdData data = new AEBusCmdData( 182 );
			data.WriteByte( 0 );
			int retval = Comm.Execute( data );
			if( retval != 0 ) return retval;
			reflectedQ = BitConverter.ToInt32( data.ReceivedData, 0 );
			reflectedI = BitConverter.ToInt32( data.ReceivedData, 4 );
			forwardQ = BitConverter.ToInt32( data.ReceivedData, 8 );
			forwardI = BitConverter.ToInt32( data.ReceivedData, 12 );

            return retval;
        }

        public virtual int GetCorrectedVoltageMeasurementData( ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI )
		{
            AEBusCmdData data = new AEBusCmdData( 182 );
			data.WriteByte( 1 );
			int retval = Comm.Execute( data );
			if( retval != 0 ) return retval;
			reflectedQ = BitConverter.ToInt32( data.ReceivedData, 0 );
			reflectedI = BitConverter.ToInt32( data.ReceivedData, 4 );
			forwardQ = BitConverter.ToInt32( data.ReceivedData, 8 );
			forwardI = BitConverter.ToInt32( data.ReceivedData, 12 );

            return retval;
        }

        public virtual int GetCorrectedPowerMeasurementData( ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI )
		{
            AEBusCmdData data = new AEBusCmdData( 182 );
			data.WriteByte( 2 );
			int retval = Comm.Execute( data );
			if( retval != 0 ) return retval;
			reflectedQ = BitConverter.ToInt32( data.ReceivedData, 0 );
			reflectedI = BitConverter.ToInt32( data.ReceivedData, 4 );
			forwardQ = BitConverter.ToInt32( data.ReceivedData, 8 );
			forwardI = BitConverter.ToInt32( data.ReceivedData, 12 );

            return retval;
        }

        // Command 183 with selector 0 reads the user card output latch; selector 1 in the next
        // method reads the LED panel latch through the same single-byte reply.
        public virtual int GetUserCardOutputLatchData( ref byte data )
		{
            AEBusCmdData aeCmdData = new AEBusCmdData( 183 );
			aeCmdData.WriteByte( 0 );
			int retval = Comm.Execute( aeCmdData );
			if( retval != 0 ) return retval;
			data = aeCmdData.ReceivedData[ 0 ];

            return retval;
        }

        public virtual int GetLEDPanelOutputLatchState( ref byte data )
		{
            AEBusCmdData aeCmdData = new AEBusCmdData( 183 );
			aeCmdData.WriteByte( 1 );
			int retval = Comm.Execute( aeCmdData );
			if( retval != 0 ) return retval;
			data = aeCmdData.ReceivedData[ 0 ];

            return retval;
        }

        // Returns -1 without any bus traffic when moduleID has no entry in ModuleIDToI2CAddr; data
        // is then left as it was.
        public virtual int GetEEPROM( byte moduleID, byte blockOffset, ref byte[] data )
		{
            AEBusCmdData aeCmdData = new AEBusCmdData( 190 );
			if( !ModuleIDToI2CAddr.TryGetValue( moduleID, out byte address ) ) return -1;
			// The mapped address byte goes first and the block offset second.
			aeCmdData.WriteByte( address );
			aeCmdData.WriteByte( blockOffset );
			int retval = Comm.Execute( aeCmdData );
			if( retval != 0 ) return retval;
			// A fixed 248-byte block is copied whatever ReceivedDataLength reports, so the caller
			// always gets an array of exactly 248 bytes on success.
			data = new byte[ 248 ];
			Array.Copy( aeCmdData.ReceivedData, data, 248 );

			return retval;
        }

        // The pulse frequency is an unsigned 32-bit value from the first four reply bytes, whereas
        // the duty cycle below is read as 16 bits.
        public virtual int GetPulseFrequency( out uint freq )
		{
            freq = 0;
            AEBusCmdData data = new AEBusCmdData( 193 );
			int retval = Comm.Execute( data );
			if( retval != 0 ) return retval;
			freq = BitConverter.ToUInt32( data.ReceivedData, 0 );

            return retval;
        }

		public virtual int GetPulseDutyCycle( out ushort dutyCycle )
		{
            dutyCycle = 0;
            AEBusCmdData data = new AEBusCmdData( 196 );
			int retval = Comm.Execute( data );
			if( retval != 0 ) return retval;
			dutyCycle = BitConverter.ToUInt16( data.ReceivedData, 0 );

            return retval;
        }

        // Command 198 returns a text reply chosen by selector byte: 1 for this FPGA, 2 for the
        // measurement FPGA, 4 for the bootloader.
        public virtual int GetMotherboardFPGAFirmwareRevisionNumber( ref string revisionNum )
		{
            AEBusCmdData aeCmdData = new AEBusCmdData( 198 );
			aeCmdData.WriteByte( 1 );
			int retval = Comm.Execute( aeCmdData );
			if( retval != 0 ) return retval;
			// The whole reply length is decoded with the system default encoding and then trimmed
			// of leading and trailing whitespace.
			revisionNum = System.Text.Encoding.Default.GetString( aeCmdData.ReceivedData, 0, aeCmdData.ReceivedDataLength ).Trim();

            return retval;
        }

        public virtual int GetMeasurementFPGAFirmwareRevisionNumber( ref string revisionNum )
		{
            AEBusCmdData aeCmdData = new AEBusCmdData( 198 );
			aeCmdData.WriteByte( 2 );
			int retval = Comm.Execute( aeCmdData );
			if( retval != 0 ) return retval;
			revisionNum = System.Text.Encoding.Default.GetString( aeCmdData.ReceivedData, 0, aeCmdData.ReceivedDataLength ).Trim();

            return retval;
        }

		public virtual int GetColdfireBootloaderRevisionNumber( ref string revisionNum )
		{
            AEBusCmdData aeCmdData = new AEBusCmdData( 198 );
			aeCmdData.WriteByte( 4 );
			int retval = Comm.Execute( aeCmdData );
			if( retval != 0 ) return retval;
			revisionNum = System.Text.Encoding.Default.GetString( aeCmdData.ReceivedData, 0, aeCmdData.ReceivedDataLength ).Trim().Trim();

            return retval;
        }

        // Command 199 selector 1 gives events per run and selector 2 events per second, both as
        // unsigned 32-bit counts.
        public virtual int GetArcEventsPerRun( out uint events )
		{
            events = 0;
            AEBusCmdData aeCmdData = new AEBusCmdData( 199 );
			aeCmdData.WriteByte( 1 );
			int retval = Comm.Execute( aeCmdData );
			if( retval != 0 ) return retval;
			events = BitConverter.ToUInt32( aeCmdData.ReceivedData, 0 );

            return retval;
        }

        public virtual int GetArcEventsPerSecond( out uint events )
		{
            events = 0;
            AEBusCmdData aeCmdData = new AEBusCmdData( 199 );
			aeCmdData.WriteByte( 2 );
			int retval = Comm.Execute( aeCmdData );
			if( retval != 0 ) return retval;
			events = BitConverter.ToUInt32( aeCmdData.ReceivedData, 0 );

            return retval;
        }

        // Command 204 selectors 0, 1 and 2 each return four address bytes, and selector 3 returns
        // a six-byte MAC ID.
        public virtual int GetIPAddress( ref byte[] address )
		{
            AEBusCmdData aeCmdData = new AEBusCmdData( 204 );
			aeCmdData.WriteByte( 0 );
			// The new zeroed array is assigned before Execute, so even a failed read replaces the
			// caller's array with four zero bytes rather than leaving the old address.
			address = new byte[ 4 ];
            int retval = Comm.Execute( aeCmdData );
			if( retval != 0 ) return retval;
			Array.Copy( aeCmdData.ReceivedData, address, 4 );

            return retval;
        }

        public virtual int GetDefaultGateway( ref byte[] address )
		{
            AEBusCmdData aeCmdData = new AEBusCmdData( 204 );
			aeCmdData.WriteByte( 1 );
			address = new byte[ 4 ];
            int retval = Comm.Execute( aeCmdData );
			if( retval != 0 ) return retval;
			Array.Copy( aeCmdData.ReceivedData, address, 4 );

            return retval;
        }

        public virtual int GetSubnetMask( ref byte[] address )
		{
            AEBusCmdData aeCmdData = new AEBusCmdData( 204 );
			aeCmdData.WriteByte( 2 );
			address = new byte[ 4 ];
            int retval = Comm.Execute( aeCmdData );
			if( retval != 0 ) return retval;
			Array.Copy( aeCmdData.ReceivedData, address, 4 );

            return retval;
        }

        public virtual int GetMACID( ref byte[] macID )
		{
            AEBusCmdData aeCmdData = new AEBusCmdData( 204 );
			aeCmdData.WriteByte( 3 );
			macID = new byte[ 6 ];
            int retval = Comm.Execute( aeCmdData );
			if( retval != 0 ) return retval;
			Array.Copy( aeCmdData.ReceivedData, macID, 6 );

            return retval;
        }

        // Selector 8 carries the DHCP flag in the Execute return code itself rather than in
        // ReceivedData.
        public virtual int GetDHCPEnabled( ref bool enabled )
		{
            AEBusCmdData aeCmdData = new AEBusCmdData( 204 );
			aeCmdData.WriteByte( 8 );
			enabled = false;
            int retval = Comm.Execute( aeCmdData );
			// A return of 0 or 1 is taken as the flag and then reset to success; for example a
			// return of 1 yields enabled true and retval 0. Any other code is passed on as an
			// error, with enabled left false.
			if( retval == 0 || retval == 1 )
			{
				enabled = Convert.ToBoolean( retval );
				retval = 0;
			}

            return retval;
        }

        // Descriptions are fetched through command 204 with selector 92, kind byte 1 for faults (2
        // for warnings below) and the 16-bit code, and are cached by code in faultDescriptions.
        public virtual int GetFaultDescription( ushort faultCode, ref string faultDescription )
		{
            // A cached hit returns 0 immediately without bus traffic, so repeated lookups of the
            // same code cost only one device round trip.
            if( faultDescriptions.Keys.Contains( faultCode ) )
			{
				faultDescription = faultDescriptions[ faultCode ];

                return 0;
			}
			AEBusCmdData data = new AEBusCmdData( 204 );
			data.WriteByte( 92 );
			data.WriteByte( 1 );
			data.WriteUShort( faultCode );
			int retval = Comm.Execute( data );
			if( retval != 0 ) return retval;
			faultDescription = System.Text.Encoding.Default.GetString( data.ReceivedData, 0, data.ReceivedDataLength ).Trim();
			// Only successful reads are cached; a failed lookup is retried on the next call.
			// Nothing in this file removes cache entries, so a text once read is reused from then
			// on.
			faultDescriptions[ faultCode ] = faultDescription;

			return retval;
        }

		// Mirrors the fault lookup with kind byte 2 and a separate warningDescriptions cache, so
		// fault and warning codes with the same number do not collide.
		public virtual int GetWarningDescription( ushort warningCode, ref string warningDescription )
		{
            if( warningDescriptions.Keys.Contains( warningCode ) )
            {
                warningDescription = warningDescriptions[ warningCode ];

                return 0;
            }
            AEBusCmdData data = new AEBusCmdData( 204 );
            data.WriteByte( 92 );
            data.WriteByte( 2 );
            data.WriteUShort( warningCode );
            int retval = Comm.Execute( data );
            if( retval != 0 ) return retval;
            warningDescription = System.Text.Encoding.Default.GetString( data.ReceivedData, 0, data.ReceivedDataLength ).Trim();
            warningDescriptions[ warningCode ] = warningDescription;

            return retval;
        }

        // Reads the tuning log page by page through command 207 subcommand 1, with the page number
        // as a 16-bit request value. It stops at the first record whose count and timestamp are
        // both zero, or after 64 pages of 8 records, at most 512 entries.
        public virtual int GetTuningLogContents( ref List<TuningLogEntry> entries )
		{
            // The list is cleared before any read, so it must not be null, and a failure partway
            // through returns the error with only the entries gathered so far.
            entries.Clear();
            for( ushort i = 0; i < 64; ++i )
			{
                AEBusCmdData data = new AEBusCmdData( 207 );
				data.SubCommand = 1;
				data.WriteUShort( i );
				int retval = Comm.Execute( data );
				if( retval != 0 ) return retval;

                // Each page is read as eight 16-byte records: count at offset 0, timestamp at 4,
                // gamma at 8 and phase at 12, relative to the record start j.
                for( int j = 0; j < 8 * 16; j += 16 )
				{
					uint tuningCount = BitConverter.ToUInt32( data.ReceivedData, j );
					uint timestamp = BitConverter.ToUInt32( data.ReceivedData, j + 4 );
                    // An all-zero count and timestamp marks the end of the log; the method then
                    // returns the current retval, which is 0 at this point.
                    if( tuningCount == 0 && timestamp == 0) return retval; // end of data

					// Gamma and phase are signed integers in hundredths, so a raw 1234 becomes
					// 12.34 and a raw -500 becomes -5.0.
					float gamma = BitConverter.ToInt32( data.ReceivedData, j + 8 ) / 100f;
					float phase = BitConverter.ToInt32( data.ReceivedData, j + 12 ) / 100f;
					entries.Add( new TuningLogEntry( tuningCount, timestamp, gamma, phase ) );
				}
			}

            return 0;
        }

        // Subcommand 4 with request value 1 returns a run of unsigned 32-bit statistics, one per
        // four reply bytes.
        public virtual int GetPerformanceMonitorStatistics( ref uint[] statistics )
		{
            AEBusCmdData aeCmdData = new AEBusCmdData( 207 );
			aeCmdData.SubCommand = 4;
			aeCmdData.WriteUShort( 1 );
			int retval = Comm.Execute( aeCmdData );
			if( retval != 0 ) return retval;
			// The array is replaced only when it is too short for the reply; a longer array is
			// reused, and its entries past the received count keep their earlier values. For
			// example, a 40-byte reply fills ten entries.
			if( statistics.Length < aeCmdData.ReceivedDataLength / 4 ) statistics = new uint[ aeCmdData.ReceivedDataLength / 4 ];
			for( int i = 0; i < aeCmdData.ReceivedDataLength; i += 4 )
				statistics[ i / 4 ] = BitConverter.ToUInt32( aeCmdData.ReceivedData, i );

            return retval;
        }

        // The request is fixed at 14 bytes: a zero short, a zero int, the 32-bit address, the
        // 16-bit offset and a trailing zero short, in that order. Only the first two reply bytes
        // are used.
        public virtual int GetMemoryAddressValue( uint address, ushort offset, ref ushort value )
		{
            AEBusCmdData aeCmdData = new AEBusCmdData( 207 );
			aeCmdData.SubCommand = 5;
			aeCmdData.WriteUShort( 0 );
			aeCmdData.WriteUInt( 0 );
			aeCmdData.WriteUInt( address );
			aeCmdData.WriteUShort( offset );
			aeCmdData.WriteUShort( 0 );
			int retval = Comm.Execute( aeCmdData );
			if( retval != 0 ) return retval;
			value = BitConverter.ToUInt16( aeCmdData.ReceivedData, 0 );

            return retval;
        }

        // The three phase voltages are consecutive unsigned 16-bit values at reply offsets 0, 2
        // and 4.
        public virtual int GetACLineVoltages( ref ushort phase1, ref ushort phase2, ref ushort phase3 )
		{
            AEBusCmdData aeCmdData = new AEBusCmdData( 207 );
			aeCmdData.SubCommand = 9;
			aeCmdData.WriteUShort( 0 );
			int retval = Comm.Execute( aeCmdData );
			if( retval != 0 ) return retval;
			phase1 = BitConverter.ToUInt16( aeCmdData.ReceivedData, 0 );
			phase2 = BitConverter.ToUInt16( aeCmdData.ReceivedData, 2 );
			phase3 = BitConverter.ToUInt16( aeCmdData.ReceivedData, 4 );

            return retval;
        }

        // Subcommands 12, 13, 14, 15 and 17 share one layout: the 16-bit source goes out, and a
        // signed 16-bit gain at offset 0 and offset at offset 2 come back.
        public virtual int GetUserCardSetpointInputGainOffset( ushort source, ref short gain, ref short offset )
		{
            AEBusCmdData aeCmdData = new AEBusCmdData( 207 );
			aeCmdData.SubCommand = 12;
			aeCmdData.WriteUShort( source );
			int retval = Comm.Execute( aeCmdData );
			if( retval != 0 ) return retval;
			gain = BitConverter.ToInt16( aeCmdData.ReceivedData, 0 );
			offset = BitConverter.ToInt16( aeCmdData.ReceivedData, 2 );

            return retval;
        }

        public virtual int GetUserCardForwardPowerGainOffset( ushort source, ref short gain, ref short offset )
		{
            AEBusCmdData aeCmdData = new AEBusCmdData( 207 );
			aeCmdData.SubCommand = 13;
			aeCmdData.WriteUShort( source );
			int retval = Comm.Execute( aeCmdData );
			if( retval != 0 ) return retval;
			gain = BitConverter.ToInt16( aeCmdData.ReceivedData, 0 );
			offset = BitConverter.ToInt16( aeCmdData.ReceivedData, 2 );

            return retval;
        }

        public virtual int GetUserCardReflectedPowerGainOffset( ushort source, ref short gain, ref short offset )
		{
            AEBusCmdData aeCmdData = new AEBusCmdData( 207 );
			aeCmdData.SubCommand = 14;
			aeCmdData.WriteUShort( source );
			int retval = Comm.Execute( aeCmdData );
			if( retval != 0 ) return retval;
			gain = BitConverter.ToInt16( aeCmdData.ReceivedData, 0 );
			offset = BitConverter.ToInt16( aeCmdData.ReceivedData, 2 );

            return retval;
        }

        public virtual int GetUserCardDeliveredPowerGainOffset( ushort source, ref short gain, ref short offset )
		{
            AEBusCmdData aeCmdData = new AEBusCmdData( 207 );
			aeCmdData.SubCommand = 15;
			aeCmdData.WriteUShort( source );
			int retval = Comm.Execute( aeCmdData );
			if( retval != 0 ) return retval;
			gain = BitConverter.ToInt16( aeCmdData.ReceivedData, 0 );
			offset = BitConverter.ToInt16( aeCmdData.ReceivedData, 2 );

            return retval;
        }

        public virtual int GetUserCardDCBiasInputGainOffset( ushort source, ref short gain, ref short offset )
		{
            AEBusCmdData aeCmdData = new AEBusCmdData( 207 );
			aeCmdData.SubCommand = 17;
			aeCmdData.WriteUShort( source );
			int retval = Comm.Execute( aeCmdData );
			if( retval != 0 ) return retval;
			gain = BitConverter.ToInt16( aeCmdData.ReceivedData, 0 );
			offset = BitConverter.ToInt16( aeCmdData.ReceivedData, 2 );

            return retval;
        }

        // Subcommand 21 takes two bytes: the first picks the logger (0 for the internal methods, 1
        // for the communication ones) and the second the item (0 enabled, 3 memory mode, 4 buffer
        // mode, 5 status mask).
        public virtual int GetInternalLoggingEnabled( ref bool enabled )
		{
            AEBusCmdData aeCmdData = new AEBusCmdData( 207 );
			aeCmdData.SubCommand = 21;
			aeCmdData.WriteByte( 0 );
			aeCmdData.WriteByte( 0 );
			int retval = Comm.Execute( aeCmdData );
			if( retval != 0 ) return retval;
			// Convert.ToBoolean on the first reply byte treats any non-zero value as enabled.
			enabled = Convert.ToBoolean( aeCmdData.ReceivedData[ 0 ] );

            return retval;
        }

        public virtual int GetCommunicationLoggingEnabled( ref bool enabled )
		{
            AEBusCmdData aeCmdData = new AEBusCmdData( 207 );
			aeCmdData.SubCommand = 21;
			aeCmdData.WriteByte( 1 );
			aeCmdData.WriteByte( 0 );
			int retval = Comm.Execute( aeCmdData );
			if( retval != 0 ) return retval;
			enabled = Convert.ToBoolean( aeCmdData.ReceivedData[ 0 ] );

            return retval;
        }

        // The memory mode and the buffer mode readbacks below both decode four bytes as an
        // unsigned 32-bit value; only the item byte differs.
        public virtual int GetInternalLoggingMemoryMode( ref uint mode )
		{
            AEBusCmdData aeCmdData = new AEBusCmdData( 207 );
			aeCmdData.SubCommand = 21;
			aeCmdData.WriteByte( 0 );
			aeCmdData.WriteByte( 3 );
			int retval = Comm.Execute( aeCmdData );
			if( retval != 0 ) return retval;
			mode = BitConverter.ToUInt32( aeCmdData.ReceivedData, 0 );

            return retval;
        }

        public virtual int GetCommunicationLoggingMemoryMode( ref uint mode )
		{
            AEBusCmdData aeCmdData = new AEBusCmdData( 207 );
			aeCmdData.SubCommand = 21;
			aeCmdData.WriteByte( 1 );
			aeCmdData.WriteByte( 3 );
			int retval = Comm.Execute( aeCmdData );
			if( retval != 0 ) return retval;
			mode = BitConverter.ToUInt32( aeCmdData.ReceivedData, 0 );

            return retval;
        }

        public virtual int GetInternalLoggingMemoryBufferMode( ref uint mode )
		{
            AEBusCmdData aeCmdData = new AEBusCmdData( 207 );
			aeCmdData.SubCommand = 21;
			aeCmdData.WriteByte( 0 );
			aeCmdData.WriteByte( 4 );
			int retval = Comm.Execute( aeCmdData );
			if( retval != 0 ) return retval;
			mode = BitConverter.ToUInt32( aeCmdData.ReceivedData, 0 );

            return retval;
        }

        public virtual int GetCommunicationLoggingMemoryBufferMode( ref uint mode )
		{
            AEBusCmdData aeCmdData = new AEBusCmdData( 207 );
			aeCmdData.SubCommand = 21;
			aeCmdData.WriteByte( 1 );
			aeCmdData.WriteByte( 4 );
			int retval = Comm.Execute( aeCmdData );
			if( retval != 0 ) return retval;
			mode = BitConverter.ToUInt32( aeCmdData.ReceivedData, 0 );

            return retval;
        }

        public virtual int GetInternalLoggingProcessStatusMask( ref uint mask )
		{
            AEBusCmdData aeCmdData = new AEBusCmdData( 207 );
			aeCmdData.SubCommand = 21;
			aeCmdData.WriteByte( 0 );
			aeCmdData.WriteByte( 5 );
			int retval = Comm.Execute( aeCmdData );
			if( retval != 0 ) return retval;
			mask = BitConverter.ToUInt32( aeCmdData.ReceivedData, 0 );
            return retval;
        }

        // Subcommand 22 with a zero request pair returns a 16-bit event count followed by one byte
        // per event.
        public virtual int GetInternalLoggingEventList( ref List<byte> eventList )
		{
            AEBusCmdData aeCmdData = new AEBusCmdData( 207 );
			aeCmdData.SubCommand = 22;
			aeCmdData.WriteUShort( 0 );
			aeCmdData.WriteUShort( 0 );
			int retval = Comm.Execute( aeCmdData );
			if( retval != 0 ) return retval;

			// Clearing happens only after a successful Execute, so a failed read leaves the
			// caller's list as it was.
			eventList.Clear();
			ushort eventCount = BitConverter.ToUInt16( aeCmdData.ReceivedData, 0 );
			// Events start at offset 2 after the count; with a count of 3 the loop reads bytes 2,
			// 3 and 4.
			for( int i = 2; i < eventCount + 2; ++i )
				eventList.Add( aeCmdData.ReceivedData[ i ] );

            return retval;
        }

        // Subcommand 22 with request value 1 and the event number returns a fixed header followed
        // by a variable list of command entries.
        public virtual int GetInternalLoggingEventConfiguration( ushort eventNumber, ref bool enabled, ref byte polarity, ref byte timeBase, ref byte preTriggerEvents, ref byte postTriggerEvents, ref byte rfLoggingMode, ref List<Tuple<byte, byte[]>> commands )
		{
            AEBusCmdData aeCmdData = new AEBusCmdData( 207 );
			aeCmdData.SubCommand = 22;
			aeCmdData.WriteUShort( 1 );
			aeCmdData.WriteUShort( eventNumber );
			int retval = Comm.Execute( aeCmdData );
			if( retval != 0 ) return retval;
			// Reply byte 0 is not read; the header fields sit at bytes 1 to 6, and byte 7 holds
			// the number of command entries that follow.
			enabled = Convert.ToBoolean( aeCmdData.ReceivedData[ 1 ] );
			polarity = aeCmdData.ReceivedData[ 2 ];
			timeBase = aeCmdData.ReceivedData[ 3 ];
			preTriggerEvents = aeCmdData.ReceivedData[ 4 ];
			postTriggerEvents = aeCmdData.ReceivedData[ 5 ];
			rfLoggingMode = aeCmdData.ReceivedData[ 6 ];
			byte commandCount = aeCmdData.ReceivedData[ 7 ];
			commands.Clear();
			int byteIdx = 8;
			// Each entry is a command byte, a length byte and that many data bytes. For example,
			// entries [5,0] and [9,3,a,b,c] advance byteIdx from 8 to 10 and then to 15.
			for( int i = 0; i < commandCount; ++i )
			{
				byte command = aeCmdData.ReceivedData[ byteIdx++ ];
				byte dataLength = aeCmdData.ReceivedData[ byteIdx++ ];
				byte[] config = new byte[ dataLength ];
				// A zero-length entry still adds an empty array, so the list keeps one element per
				// entry in the reply.
				if( dataLength > 0 )
				{
					Array.Copy( aeCmdData.ReceivedData, byteIdx, config, 0, dataLength );
					byteIdx += dataLength;
				}
				commands.Add( new Tuple<byte, byte[]>( command, config ) );
			}
            return retval;
        }

        // Subcommand 23 selects the port with a 16-bit value: 1 for the host port, 2 for the flash
        // port and 4 for Ethernet.
        public virtual int GetCommunicationInterfaceColdfireHostPortEnabled( ref bool enabled )
		{
            AEBusCmdData aeCmdData = new AEBusCmdData( 207 );
			aeCmdData.SubCommand = 23;
			aeCmdData.WriteUShort( 1 );
			int retval = Comm.Execute( aeCmdData );
			if( retval != 0 ) return retval;
			// Only a reply value of exactly 1 counts as enabled; 0, 2 or any other value reads as
			// false, unlike the Convert.ToBoolean checks above.
			enabled = BitConverter.ToUInt16( aeCmdData.ReceivedData, 0 ) == 1;

            return retval;
        }

        public virtual int GetCommunicationInterfaceColdfireFlashPortEnabled( ref bool enabled )
		{
            AEBusCmdData aeCmdData = new AEBusCmdData( 207 );
			aeCmdData.SubCommand = 23;
			aeCmdData.WriteUShort( 2 );
			int retval = Comm.Execute( aeCmdData );
			if( retval != 0 ) return retval;
			enabled = BitConverter.ToUInt16( aeCmdData.ReceivedData, 0 ) == 1;

            return retval;
        }

        public virtual int GetCommunicationInterfaceEthernetPortEnabled( ref bool enabled )
		{
            AEBusCmdData aeCmdData = new AEBusCmdData( 207 );
			aeCmdData.SubCommand = 23;
			aeCmdData.WriteUShort( 4 );
			int retval = Comm.Execute( aeCmdData );
			if( retval != 0 ) return retval;
			enabled = BitConverter.ToUInt16( aeCmdData.ReceivedData, 0 ) == 1;

            return retval;
        }
    }
}
