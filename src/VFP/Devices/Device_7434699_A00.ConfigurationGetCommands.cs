/*
 * Reads configuration, pulsing and diagnostic values from the generator over the AE Bus link, one
 * query per method, within the partial Device_7434699_A00 class. Each method builds an
 * AEBusCmdData request from a GET command code, may append selector bytes or 16-bit words that
 * pick a sub-parameter or pulsing state, and hands it to Comm.Execute. On any result other than
 * RESULT.COMM_SUCCESS the code is returned at once: ref outputs keep the caller's value and out
 * outputs keep the default set at the top of the method. On success, fixed offsets of ReceivedData
 * are decoded with BitConverter. A few getters also store the decoded value in class members
 * (MaxPower, ReflectedPowerLimit, MaxExternalLimit, PulseMasterSlaveMode, PulseArcMode), so code
 * reading those members sees the last successful query.
 */
using System;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using AECommLibrary;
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
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.SmithChart;
using VFP.Forms.DataLogging;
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
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;

namespace VFP.Devices
{
    internal partial class Device_7434699_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode
      , ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing
      , IBasicViewStandard, ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing
      , IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IArcConfigurationReflectedPowerThreshold, IArcConfiguration
      , IArcStatus, ICexControl, IUserReadbackFilterConfig, IUserCardLowScale, IPulsingMode, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing
      , IPulsingOutput, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing
      , IFastIgnition, IFastIgnitionTuning, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode
      , IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IDualPulsingParamConsolidatedState0MaxOnTime, ISmithChart, ICustomerInternalDataLogging, ILogging
      , IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ, IPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC
      , IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData, IOutputLatchData
      , IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor
      , IRFControlThermistor, IRegisterEditor, IDCSectionFPGA, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow
      , ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IBuckLEM, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog
      , IEEPROMDigitalSignature, IEEPROM,  ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics,  IDataLogging, IInternalLogging
      , ILoggingEvent, ICommunicationLogging, IAutoRunDualPulsing, IAutoRun, IEasyButton
    {
        // Reads four tuning-timeout values from one reply: a 32-bit time at bytes 0-3, then 16-bit
        // mode, state-1 gamma and state-0 gamma at bytes 4-5, 6-7 and 8-9. The reply must
        // therefore carry at least 10 bytes. The parameters are ref, so after a failed exchange
        // the caller's values stay as they were.
        public virtual int GetTuningTimeoutValues( ref uint time, ref ushort mode, ref ushort state1Gamma, ref ushort state0Gamma )
        {            
            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_GET_TUNING_TIMEOUT_VAL );
            // The single payload byte 1 goes out as a selector with the request, and the reply
            // layout decoded below is the one returned for this selector.
            command.WriteByte( 1 );

            // Execute sends the request and fills command.ReceivedData. Its int code is both the
            // status tested here and the method's own return value, so callers compare it with
            // RESULT.COMM_SUCCESS in the same way.
            int result = this.Comm.Execute( command, true );
            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;

            // BitConverter decodes in the host's byte order. On a little-endian host, reply bytes
            // 10 27 00 00 at offset 0 give time = 10000.
            time = System.BitConverter.ToUInt32( command.ReceivedData, 0 );
            mode = System.BitConverter.ToUInt16( command.ReceivedData, 4 );
            state1Gamma = System.BitConverter.ToUInt16( command.ReceivedData, 6 );
            state0Gamma = System.BitConverter.ToUInt16( command.ReceivedData, 8 );

            return result;
        }

        // Returns the watchdog timer as a 16-bit value from reply bytes 0-1. Because timer is an
        // out parameter, it is set to 0 before the exchange, and a caller sees 0 whenever the
        // returned code is not success.
        public virtual int GetWatchdogTimer( out ushort timer )
        {
            timer = 0;
            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_WATCHDOG_TIMER );
            // Sends selector byte 0 with the request.
            command.WriteByte( 0 );

            int result = this.Comm.Execute( command, true );
            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;

            timer = System.BitConverter.ToUInt16( command.ReceivedData, 0 );

            return result;
        }

        // Works like GetWatchdogTimer, but the request carries no payload bytes; time reads from
        // reply bytes 0-1 and stays 0 on failure.
        public virtual int GetAEBusTimeOut( out ushort time )
        {
            time = 0;
            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_AEBUS_TIMEOUT );

            int result = this.Comm.Execute( command, true );
            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;

            time = System.BitConverter.ToUInt16( command.ReceivedData, 0 );

            return result;
        }

        // GetMinimumTuningFrequency and GetMaximumTuningFrequency use separate command codes with
        // empty payloads and both decode a 32-bit value from bytes 0-3. As ref parameters, their
        // frequency keeps the caller's value when Execute fails.
        public virtual int GetMinimumTuningFrequency( ref uint frequency )
        {
            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_MINIMUM_TUNINGFREQ );

            int result = this.Comm.Execute( command, true );
            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;

            frequency = System.BitConverter.ToUInt32( command.ReceivedData, 0 );

            return result;
        }

        public virtual int GetMaximumTuningFrequency( ref uint frequency )
        {
            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_MAXIMUM_TUNING_FREQ );

            int result = this.Comm.Execute( command, true );
            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;

            frequency = System.BitConverter.ToUInt32( command.ReceivedData, 0 );

            return result;
        }

        // This overload sends GET_TUNED_FREQ with no selector byte. The state overload below sends
        // this same empty request for any state other than 0 or 1.
        public virtual int GetTuningStartFrequency( ref uint frequency )
        {
            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_TUNED_FREQ );

            int result = this.Comm.Execute( command, true );
            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;

            frequency = System.BitConverter.ToUInt32( command.ReceivedData, 0 );

            return result;
        }

        // Maps state 0 to selector byte 2 and state 1 to selector byte 1, reading the 32-bit
        // frequency from bytes 0-3 either way. For example, state 0 sends payload [2], while state
        // 5 sends no payload at all and so behaves like the parameterless overload.
        public virtual int GetTuningStartFrequency( int state, ref uint frequency )
        {
            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_TUNED_FREQ );

            if ( state == 0 )
                command.WriteByte( 2 );
            else if ( state == 1 )
                command.WriteByte( 1 );
            
            int result = this.Comm.Execute( command, true );
            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;

            frequency = System.BitConverter.ToUInt32( command.ReceivedData, 0 );

            return result;
        }

        // Sends selector 0, which is exactly the request the state overload below makes for any
        // state other than 0 or 1.
        public virtual int GetFrequencyMode( ref ushort mode )
        {
            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_FREQ_MODE );
            command.WriteByte( 0 );

            int result = this.Comm.Execute( command, true );
            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;

            mode = System.BitConverter.ToUInt16( command.ReceivedData, 0 );

            return result;
        }

        // State 0 sends byte 2, state 1 sends byte 1 and any other state sends byte 0. The mode is
        // always read from reply bytes 0-1, whichever selector was used.
        public virtual int GetFrequencyMode( int state, ref ushort mode )
        {
            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_FREQ_MODE );
            if ( state == 0 )
                command.WriteByte( 2 );
            else if ( state == 1 )
                command.WriteByte( 1 );
            else
                command.WriteByte( 0 );

            int result = this.Comm.Execute( command, true );
            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;

            mode = System.BitConverter.ToUInt16( command.ReceivedData, 0 );

            return result;
        }

        // Sends GET_RAMP_PARAM with no selector and reads three 16-bit values as mode, up and down
        // from bytes 0-1, 2-3 and 4-5. All three outputs are zeroed first, so a failed call yields
        // zeros rather than stale values.
        public virtual int GetRampParameters( out ushort mode, out ushort up, out ushort down )
        {
             mode = 0;
            up = 0;
            down = 0;

            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_RAMP_PARAM );
            int result = this.Comm.Execute( command, true );           
            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;

            mode = System.BitConverter.ToUInt16( command.ReceivedData, 0 );
            up = System.BitConverter.ToUInt16( command.ReceivedData, 2 );
            down = System.BitConverter.ToUInt16( command.ReceivedData, 4 );

            return result;

        }

        // Unlike the parameterless overload, this one sends a 16-bit selector: 4 for state 0 and 1
        // for any other state. It then reads mode, up and down from bytes 2-3, 4-5 and 6-7,
        // skipping the first two reply bytes. These offsets differ from the parameterless form and
        // must be kept in step with the selector form.
        public virtual int GetRampParameters( int state, out ushort mode, out ushort up, out ushort down )
        {
            mode = 0;
            up = 0;
            down = 0;

            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_RAMP_PARAM );
            if ( state == 0 )
                command.WriteUShort( 4 );
            else
                command.WriteUShort( 1 );

            int result = this.Comm.Execute( command, true );
            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;

            mode = System.BitConverter.ToUInt16( command.ReceivedData, 2 );
            up = System.BitConverter.ToUInt16( command.ReceivedData, 4 );
            down = System.BitConverter.ToUInt16( command.ReceivedData, 6 );

            return result;
        }

        // Uses the same command with 16-bit selector 2 and decodes only the value at bytes 2-3.
        // Like the state overload of GetRampParameters, it skips reply bytes 0-1.
        public virtual int GetRampMemoryMode( out ushort mode )
        {
            mode = 0;
            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_RAMP_PARAM );
            command.WriteUShort( 2 );

            int result = this.Comm.Execute( command, true );
            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;

            mode = System.BitConverter.ToUInt16( command.ReceivedData, 2 );

            return result;

        }

        // Sends GET_TRACKING_THRESHOLD with no selector and reads a 32-bit threshold from bytes
        // 0-3; on failure the ref value is left unchanged.
        public virtual int GetRetuningThreshold( ref uint threshold )
        {
            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_TRACKING_THRESHOLD );

            int result = this.Comm.Execute( command, true );
            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;

            threshold = System.BitConverter.ToUInt32( command.ReceivedData, 0 );

            return result;

        }

        // State 0 sends byte 2, state 1 sends byte 1 and any other state sends byte 3. Because a
        // selector byte is always written, no state value reproduces the empty request of the
        // parameterless overload.
        public virtual int GetRetuningThreshold( int state, ref uint threshold )
        {
            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_TRACKING_THRESHOLD );
            if ( state == 0 )
                command.WriteByte( 2 );
            else if ( state == 1 )
                command.WriteByte( 1 );
            else
                command.WriteByte( 3 );

            int result = this.Comm.Execute( command, true );
            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;

            threshold = System.BitConverter.ToUInt32( command.ReceivedData, 0 );

            return result;
        }

        // Sends GET_TRACKING_TIMEOUT with an empty payload and reads a 32-bit time from bytes 0-3.
        public virtual int GetTuneTime( ref uint time )
        {
            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_TRACKING_TIMEOUT );          

            int result = this.Comm.Execute( command, true );
            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;            

            time = System.BitConverter.ToUInt32( command.ReceivedData, 0 );

            return result;
        }

        // Casts state straight to a byte instead of mapping it, so state 0 sends 0 and state 1
        // sends 1. Values outside 0-255 wrap in the default unchecked context, so 256 sends 0 and
        // -1 sends 255. Under checked arithmetic, the cast throws OverflowException instead.
        public virtual int GetTuneTime( int state, ref uint time )
        {
            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_TRACKING_TIMEOUT );
            command.WriteByte( (byte)state );
            int result = this.Comm.Execute( command, true );
            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;

            time = System.BitConverter.ToUInt32( command.ReceivedData, 0 );

            return result;
        }

        // Uses the same mapping as GetTuningStartFrequency: state 0 sends byte 2, state 1 sends
        // byte 1, and any other state sends no selector byte. The 32-bit delay comes from bytes
        // 0-3 and is left unchanged on failure.
        public virtual int GetTuneDelay( int state, ref uint delay )
        {
            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_TRACKING_WAIT_TIME );

            if ( state == 0 )
                command.WriteByte( 2 );
            else if ( state == 1 )
                command.WriteByte( 1 );
            

            int result = this.Comm.Execute( command, true );
            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;

            delay = System.BitConverter.ToUInt32( command.ReceivedData, 0 );

            return result;
        }

        // Sends GET_FREQ_PARAM with no selector. The state overload, GetMaxFrequency and
        // GetMinFrequency share this command and differ only in the selector byte they append.
        public virtual int GetFixedFrequency( ref uint frequency )
        {

            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_FREQ_PARAM );

            int result = this.Comm.Execute( command, true );
            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;

            frequency = System.BitConverter.ToUInt32( command.ReceivedData, 0 );

            return result;
        }

        // State 0 sends byte 6, state 1 sends byte 4 and any other state sends byte 0. Selectors 2
        // and 3 belong to GetMaxFrequency and GetMinFrequency, and every form reads a 32-bit
        // frequency from bytes 0-3.
        public virtual int GetFixedFrequency( int state, ref uint frequency )
        {

            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_FREQ_PARAM );
            if ( state == 0 )
                command.WriteByte( 6 );
            else if ( state == 1 )
                command.WriteByte( 4 );
            else
                command.WriteByte( 0 );
            
            int result = this.Comm.Execute( command, true );
            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;

            frequency = System.BitConverter.ToUInt32( command.ReceivedData, 0 );

            return result;
        }

        public virtual int GetMaxFrequency( ref uint frequency )
        {
            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_FREQ_PARAM );
            // Selector 2 picks the maximum frequency from the shared GET_FREQ_PARAM command.
            command.WriteByte( 2 );

            int result = this.Comm.Execute( command, true );
            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;

            frequency = System.BitConverter.ToUInt32( command.ReceivedData, 0 );

            return result;
        }

        public virtual int GetMinFrequency( ref uint frequency )
        {
            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_FREQ_PARAM );
            // Selector 3 picks the minimum frequency from the shared GET_FREQ_PARAM command.
            command.WriteByte( 3 );

            int result = this.Comm.Execute( command, true );
            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;

            frequency = System.BitConverter.ToUInt32( command.ReceivedData, 0 );

            return result;
        }

        // Allocates a 4-byte buffer before the exchange, so the caller receives an all-zero array
        // on failure and the filled array on success.
        public virtual int GetProcessStatus( out byte[] processStatus )
        {
            processStatus = new byte[4];
            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_PROCESS_STATUS );

            int result = this.Comm.Execute( command, true );
            if ( result != (int)RESULT.COMM_SUCCESS )
               return result;
            // Copies AEBusDataLength.PROCESS_STATUS bytes into the 4-byte buffer. Array.Copy
            // throws ArgumentException if that count is larger than 4 or larger than the
            // ReceivedData array.
            Array.Copy( command.ReceivedData, processStatus, (int)AEBusDataLength.PROCESS_STATUS );

            return result;
        }

        // Sends GET_FAN_SPEEDS with selector 0 and reads four 16-bit values for fans 1-4 from
        // bytes 0-1, 2-3, 4-5 and 6-7, so the reply must hold at least 8 bytes.
        public virtual int GetFanSpeedsTachCounts( ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4 )
        {
            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_FAN_SPEEDS );
            command.WriteByte( 0 );

            int result = this.Comm.Execute( command, true );
            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;

            fan1 = System.BitConverter.ToUInt16( command.ReceivedData, 0 );
            fan2 = System.BitConverter.ToUInt16( command.ReceivedData, 2 );
            fan3 = System.BitConverter.ToUInt16( command.ReceivedData, 4 );
            fan4 = System.BitConverter.ToUInt16( command.ReceivedData, 6 );

            return result;
        }

        // Uses the same command and 8-byte layout as GetFanSpeedsTachCounts, but sends selector 2
        // instead of 0.
        public virtual int GetFanSpeedsRPM( ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4 )
        {
            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_FAN_SPEEDS );
            command.WriteByte( 2 );

            int result = this.Comm.Execute( command, true );
            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;

            fan1 = System.BitConverter.ToUInt16( command.ReceivedData, 0 );
            fan2 = System.BitConverter.ToUInt16( command.ReceivedData, 2 );
            fan3 = System.BitConverter.ToUInt16( command.ReceivedData, 4 );
            fan4 = System.BitConverter.ToUInt16( command.ReceivedData, 6 );

            return result;
        }

        // Sends GET_EXT_FEEDBACK with no payload and reads a 16-bit value from bytes 0-1; the ref
        // value is left unchanged on failure.
        public virtual int GetExternalFeedback( ref ushort value)
        {
            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_EXT_FEEDBACK );

            int result = this.Comm.Execute( command, true );
            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;

            value = System.BitConverter.ToUInt16( command.ReceivedData, 0 );
  
            return result;
        }

        // Besides returning the 16-bit limit from bytes 0-1, this also copies it into MaxPower, so
        // other code reading MaxPower sees the last successfully read value. On failure, neither
        // limit nor MaxPower changes.
        public virtual int GetUserPowerLimit( ref ushort limit)
        {
            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_USER_POWER_LIMIT );

            int result = this.Comm.Execute( command, true );
            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;

            limit = System.BitConverter.ToUInt16( command.ReceivedData, 0 );
            MaxPower = limit;

            return result;
        }

        // Works like GetUserPowerLimit, but caches the decoded value in ReflectedPowerLimit
        // instead of MaxPower.
        public virtual int GetUserReflectedLimit( ref ushort limit )
        {
            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_USER_REFLECTED_LIMIT );

            int result = this.Comm.Execute( command, true );
            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;

            limit = System.BitConverter.ToUInt16( command.ReceivedData, 0 );
            ReflectedPowerLimit = limit;

            return result;
        }

        // Selector 0 on GET_USER_EXT_FEEDBACK_LIMIT returns the user limit from bytes 0-1. Unlike
        // the selector-1 query below, this value is not cached in a member.
        public virtual int GetUserExternalFeedbackLimit( ref ushort limit )
        {
            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_USER_EXT_FEEDBACK_LIMIT );
            command.WriteByte(0);
            int result = this.Comm.Execute( command, true );
            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;

            limit = System.BitConverter.ToUInt16( command.ReceivedData, 0 );

            return result;
        }

        // Selector 1 on the same command reads the maximum value from bytes 0-1 and stores it in
        // MaxExternalLimit, which only changes when the exchange succeeds.
        public virtual int GetMaxExternalFeedbackValue( ref ushort value )
        {
            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_USER_EXT_FEEDBACK_LIMIT );
            command.WriteByte( 1 );
            int result = this.Comm.Execute( command, true );
            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;

            value = System.BitConverter.ToUInt16( command.ReceivedData, 0 );
            MaxExternalLimit = value;

            return result;
        }

        // Each GET_PULSE_PARAM getter sends a 16-bit selector from 1 to 19 naming one pulsing
        // parameter and decodes from offset 0. The decode width is 16 bits for modes, duty cycles
        // and the fault timeout, and 32 bits for delays, times, duty cycle and frequencies, so it
        // must match what the device returns for that selector. This getter uses selector 1 and
        // caches the mode in PulseMasterSlaveMode.
        public virtual int GetPulseMasterSlaveMode( out ushort mode )
        {
            mode = 0;
            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_PULSE_PARAM );
            command.WriteShort( 1 );
            int result = this.Comm.Execute( command, true );

            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;

            mode = System.BitConverter.ToUInt16( command.ReceivedData, 0 );
            PulseMasterSlaveMode = mode;

            return result;
        }

        public virtual int GetPulseSyncOutput( out ushort onOff )
        {
            onOff = 0;
            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_PULSE_PARAM );
            // Selector 2; the 16-bit value from bytes 0-1 is returned in onOff, which is 0 after a
            // failure.
            command.WriteShort( 2 );
            int result = this.Comm.Execute( command, true );

            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;

            onOff = System.BitConverter.ToUInt16( command.ReceivedData, 0 );

            return result;

        }

        public virtual int GetPulseSyncInputDelay( ref uint delay )
        {
            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_PULSE_PARAM );
            // Selector 4 returns a 32-bit delay from bytes 0-3; the ref value is left unchanged on
            // failure.
            command.WriteShort( 4 );
            int result = this.Comm.Execute( command, true );

            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;

            delay = System.BitConverter.ToUInt32( command.ReceivedData, 0 );

            return result;
        }

        public virtual int GetPulseMemoryMode( out ushort mode )
        {
            mode = 0;
            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_PULSE_PARAM );
            // Selector 5 returns a 16-bit mode from bytes 0-1.
            command.WriteShort( 5 );
            int result = this.Comm.Execute( command, true );

            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;

            mode = System.BitConverter.ToUInt16( command.ReceivedData, 0 );
           
            return result;
        }

        public virtual int GetPulseExplicitEnableMode( out ushort mode )
        {
            mode = 0;
            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_PULSE_PARAM );
            // Selector 6 returns a 16-bit mode from bytes 0-1.
            command.WriteShort( 6 );
            int result = this.Comm.Execute( command, true );

            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;

            mode = System.BitConverter.ToUInt16( command.ReceivedData, 0 );

            return result;
        }

        // Uses selector 7. BitConverter.ToBoolean looks only at byte 0 and returns true for any
        // nonzero value, so a reply starting 02 00 gives enabled = true. After a failed exchange,
        // enabled stays false.
        public virtual int GetPulseEnabled( out bool enabled )
        {
            enabled = false;
            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_PULSE_PARAM );
            command.WriteShort( 7 );
            int result = this.Comm.Execute( command, true );

            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;

            enabled = System.BitConverter.ToBoolean( command.ReceivedData, 0 );

            return result;
        }

        // Uses selector 8 and, on success, also stores the 16-bit mode in PulseArcMode, as
        // GetPulseMasterSlaveMode does with its own member.
        public virtual int GetPulseArcManagementMode ( out ushort mode )
        {
            mode = 0;
            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_PULSE_PARAM );
            command.WriteShort( 8 );
            int result = this.Comm.Execute( command, true );

            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;

            mode = System.BitConverter.ToUInt16( command.ReceivedData, 0 );
            PulseArcMode = mode;

            return result;
        }

        // Selector 9 returns a 32-bit time from bytes 0-3.
        public virtual int GetSlaveMaxOnTime( ref uint time)
        {
            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_PULSE_PARAM );
            command.WriteShort( 9 );
            int result = this.Comm.Execute( command, true );

            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;

            time = System.BitConverter.ToUInt32( command.ReceivedData, 0 );

            return result;
        }

        // State 0 sends selector 19, and any other state sends selector 9, which is the same
        // request as the parameterless overload above.
        public virtual int GetSlaveMaxOnTime( int state, ref uint time )
        {
            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_PULSE_PARAM );
            if ( state == 0 )
                command.WriteShort( 19 );
            else
                command.WriteShort( 9 );
            
            int result = this.Comm.Execute( command, true );

            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;

            time = System.BitConverter.ToUInt32( command.ReceivedData, 0 );

            return result;
        }

        public virtual int GetPulseSyncOutputMode( out ushort mode )
        {
            mode = 0;
            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_PULSE_PARAM );
            // Selector 10 returns a 16-bit mode from bytes 0-1.
            command.WriteShort( 10 );
            int result = this.Comm.Execute( command, true );

            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;

            mode = System.BitConverter.ToUInt16( command.ReceivedData, 0 );
        
            return result;
        }

        public virtual int GetPulseSlaveDutyCycle( ref uint cycle )
        {
            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_PULSE_PARAM );
            // Selector 11 returns a 32-bit duty cycle from bytes 0-3.
            command.WriteShort( 11 );
            int result = this.Comm.Execute( command, true );

            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;

            cycle = System.BitConverter.ToUInt32( command.ReceivedData, 0 );

            return result;
        }

        // State 0 sends selector 13 and any other state sends selector 12. In both cases a 32-bit
        // delay is read from bytes 0-3 and left unchanged on failure.
        public virtual int GetPulseSyncDelay( int state, ref uint delay )
        {
            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_PULSE_PARAM );
            if ( state == 0 )
                command.WriteShort( 13 );
            else
                command.WriteUShort( 12 );

               
            int result = this.Comm.Execute( command, true );

            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;

            delay = System.BitConverter.ToUInt32( command.ReceivedData, 0 );

            return result;
        }

        // Selectors 14 and 15, used here and by GetMaximumPulsingFrequency, return 32-bit
        // frequencies from bytes 0-3. As out parameters, they are 0 after a failure.
        public virtual int GetMinimumPulsingFrequency( out uint frequency )
        {
            frequency = 0;
            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_PULSE_PARAM );
            command.WriteShort( 14 );
            int result = this.Comm.Execute( command, true );

            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;

            frequency = System.BitConverter.ToUInt32( command.ReceivedData, 0 );

            return result;
        }

        public virtual int GetMaximumPulsingFrequency( out uint frequency )
        {
            frequency = 0;
            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_PULSE_PARAM );
            command.WriteShort( 15 );
            int result = this.Comm.Execute( command, true );

            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;

            frequency = System.BitConverter.ToUInt32( command.ReceivedData, 0 );

            return result;
        }

        // Selectors 16 and 17, used here and by GetMaximumDutyCycle, return 16-bit duty cycles
        // from bytes 0-1, with 0 after a failure.
        public virtual int GetMinimumDutyCycle( out ushort dutyCycle )
        {
            dutyCycle = 0;
            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_PULSE_PARAM );
            command.WriteShort( 16 );
            int result = this.Comm.Execute( command, true );

            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;

            dutyCycle = System.BitConverter.ToUInt16( command.ReceivedData, 0 );

            return result;
        }

        public virtual int GetMaximumDutyCycle( out ushort dutyCycle )
        {
            dutyCycle = 0;
            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_PULSE_PARAM );
            command.WriteShort( 17 );
            int result = this.Comm.Execute( command, true );

            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;

            dutyCycle = System.BitConverter.ToUInt16( command.ReceivedData, 0 );

            return result;
        }

        // Selector 18 returns a 16-bit timeout from bytes 0-1; the ref value is left unchanged on
        // failure.
        public virtual int GetPulseSyncInputFaultTimeout( ref ushort timeout )
        {
            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_PULSE_PARAM );
            command.WriteShort( 18 );
            int result = this.Comm.Execute( command, true );

            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;

            timeout = System.BitConverter.ToUInt16( command.ReceivedData, 0 );

            return result;
        }

        // Sends GET_POWER_DISSIPATION with no payload and reads a 16-bit value from bytes 0-1.
        public virtual int GetPowerDissipation( ref ushort dissipation  )
        {
            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_POWER_DISSIPATION );
            int result = this.Comm.Execute( command, true );

            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;

            dissipation = System.BitConverter.ToUInt16( command.ReceivedData, 0 );

            return result;
        }

        // The payload is the device byte followed by the channel byte, and the order matters for
        // the request. The reply's 16-bit value at bytes 0-1 is the DAC state for that pair.
        public virtual int GetDACState( byte device, byte channel, ref ushort value )
        {
            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_DAC_STATE );
            command.WriteByte( device );
            command.WriteByte( channel );
            int result = this.Comm.Execute( command, true );

            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;
            value = System.BitConverter.ToUInt16( command.ReceivedData, 0 );

            return result;
        }

        // Sends selector 0 and returns the first reply byte as is, with no BitConverter decoding.
        public virtual int GetUserCardInputLatchData( ref byte data )
        {
            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_INPUT_LATCH_DATA );
            command.WriteByte( (byte)0 );
            int result = this.Comm.Execute( command, true );

            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;
            data = command.ReceivedData[0];

            return result;
        }

        // The four SPI ADC getters share GET_SPI_ADC_DATA and differ only in the selector (0, 1, 3
        // or 4). On success, each replaces the caller's array with a new one of exactly
        // ReceivedDataLength bytes, so the length follows the reply. On failure, the caller's
        // array reference is untouched.
        public virtual int GetSPIMotherboardOnboardADCData( ref byte[] data )
        {
            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_SPI_ADC_DATA );
            command.WriteByte( (byte)0 );
            int result = this.Comm.Execute( command, true );

            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;
            data = new byte[command.ReceivedDataLength];
            Array.Copy( command.ReceivedData, data, data.Length );

            return result;
        }

        public virtual int GetSPIMainBoostADCData( ref byte[] data )
        {
            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_SPI_ADC_DATA );
            // Selector 1 on GET_SPI_ADC_DATA.
            command.WriteByte( (byte)1 );
            int result = this.Comm.Execute( command, true );

            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;
            data = new byte[command.ReceivedDataLength];
            Array.Copy( command.ReceivedData, data, data.Length );

            return result;
        }

        public virtual int GetSPIBuckADCData( ref byte[] data )
        {
            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_SPI_ADC_DATA );
            // Selector 3 on GET_SPI_ADC_DATA.
            command.WriteByte( (byte)3 );
            int result = this.Comm.Execute( command, true );

            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;
            data = new byte[command.ReceivedDataLength];
            Array.Copy( command.ReceivedData, data, data.Length );

            return result;
        }

        public virtual int GetSPIRFControlADCData( ref byte[] data )
        {
            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_SPI_ADC_DATA );
            // Selector 4 on GET_SPI_ADC_DATA.
            command.WriteByte( (byte)4 );
            int result = this.Comm.Execute( command, true );

            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;
            data = new byte[command.ReceivedDataLength];
            Array.Copy( command.ReceivedData, data, data.Length );

            return result;
        }

        // Sends selector 0 and reads 16 bytes as four signed 32-bit values in the order reflected
        // Q, reflected I, forward Q, forward I, at offsets 0, 4, 8 and 12. Because ToInt32 is
        // signed, bytes FF FF FF FF give -1 rather than 4294967295. On failure, all four ref
        // values keep the caller's contents.
        public virtual int GetUncorrectedVoltageMeasurementData( ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI )
        {
            AEBusCmdData command = new AEBusCmdData( (byte)AEBusCommand.GET_VOLTAGE_MEASUREMENT_DATA );
            command.WriteByte( (byte)0 );
            int result = this.Comm.Execute( command, true );

            if ( result != (int)RESULT.COMM_SUCCESS )
                return result;

            reflectedQ = System.BitConverter.ToInt32( command.ReceivedData, 0 );
            reflectedI = System.BitConverter.ToInt32( command.ReceivedData, 4 );
            forwardQ = System.BitConverter.ToInt32( command.ReceivedData, 8 );
            forwardI = System.BitConverter.ToInt32( command.ReceivedData, 12 );

            return result;
        }
    }
}
