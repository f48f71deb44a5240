using System;
using System.Threading;
using System.Windows.Forms;

using AECommLibrary;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.SmithChart;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.CurrentRegulationMode;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.SpecialAlgorithms;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Test;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.DataLogging;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;

namespace VFP.Devices
{
	internal partial class Device_7436029_A00 : AEDevice, IPowerOnOff, IPhaseAngleMode, IFrequencyReadoutSingleDualPulsing, IPhaseReadoutSingleDualPulsingTuningPlane, IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation164, IPowerReadoutDualPulsingDeliveredOnly, IOutputVoltageCurrentDualPulsingTuningPlaneControl, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpointPowerAndCurrentDLP, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, ISerialPort, INetwork, IWatchdog, IPowerLimitsScorpius, ISetpointRampingDLPCurrentRegModeControl, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode,  IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IArcConfiguration, IArcStatus, IIMDControl, 
		ICurrentRegModeIgnition, ILowRealImpedanceCurrent, IRFOnDelay, INoPlasmaMonitoringConfiguration, IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseSyncOutputDelay3,IPulseSyncOutputDelay1, IPulseSyncSignals, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseModulation, IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, 
		ITuningParametersDualLevelDecoupledMinMaxPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersFreqStepDirectionMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle, IModelBasedMultiLevelPulsingDetuneTenthsIgnition, IModelBasedMultiLevelPulsingDetuneTenths, IModelBasedMultiLevelPulsing, IModelBasedPhaseAngleThreshold, IModelBasedMultiLevelPulsingAE, IUserReadbackFilterConfig,  IUserCardLowScale, IDualPulsingParamConsolidated, ISetpointChangeMaskTime,  IUnlockedFaultLatchState, IDeviceConfig, ISyncTech, ISleepMode, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, 
		IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQDebugPhaseChannel, IFastDAQDebug, IFastDAQ, IFastDAQPhaseChannel, ITemporaryPINEdit, IPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IMeasurementData, IMeasurementCorrectionFactorsDynamic, IPhaseAngleFET, IActualMeasurementDelay, IUserCardBase, IInputLatchData, IOutputLatchData, IColdplateRFDCThermistor, IRegisterEditor32BitDLP, IZynqRegisterSection, IDCSectionFPGA, 
		IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IPhaseOffsetCalibration, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun, IChamberTest, IChamberTestEngineering
	{
		#region IModelBasedPhaseAngleThreshold
        /******************************************
		 * @Name:		GetModelBasedPhaseAngleWarningTimeout
		 * @Brief:		Returns the model based phase angle warning timeout.
         * @Param1:     Selects which timeout value to read
         * @Param2:     Out variable for the timeout
		 * @Return:		Error code value
		 * *****************************************/
		#endregion
		public virtual int GetModelBasedPhaseAngleWarningTimeout(int state, ref uint timeout)
        {
			AEBusCmdData payload = new AEBusCmdData((byte)248);
			payload.SubCommand = 89;
			// The first data byte (19) and the selector byte after it form the request. This
			// method writes bytes while its neighbours write 16-bit words, so the request is two
			// bytes long.
			payload.WriteByte(19);

			// State 0 sends selector 2 and any other state sends 0. Every non-zero state, not only
			// 1, maps to the second selector.
			if (state == 0)
				payload.WriteByte(2);
			else
				payload.WriteByte(0);

			// Execute is called with true here and in every method below. On a non-zero error the
			// out and ref values are left as they were before the call.
			int error = Comm.Execute(payload, true);
			if (error != 0)
				return error;

			// The timeout is the first four reply bytes, read as a uint in the host's byte order
			// by BitConverter. On Windows that is little-endian.
			timeout = BitConverter.ToUInt32(payload.ReceivedData, 0);

			return error;
		}
		#region IFrequencyEdgeRampingDualPulsing
        /******************************************
		 * @Name:		GetFixedFrequencyRampTime
		 * @Brief:		Returns the current fixed frequency ramp time.
         * @Param1:     Whether to get the requested or actual time
         * @Param2:     Out variable for time in ms
		 * @Return:		Error code value
		 * *****************************************/
		#endregion
		public virtual int GetFixedFrequencyRampTime(int state, ref ushort time)
		{
			AEBusCmdData payload = new AEBusCmdData((byte)248);
			payload.SubCommand = 93;
			// State 0 asks for the requested ramp time (selector 0) and every other state asks for
			// the actual time (selector 1), as the header describes.
			if (state == 0)
				payload.WriteShort(0);
			else
				payload.WriteShort(1);

			int error = Comm.Execute(payload, true);
			if (error != 0)
				return error;

			time = (ushort)BitConverter.ToUInt16(payload.ReceivedData, 0);

			return error;
		}
		#region IFrequencyTuningMaskTimeMultiLevelPulsing
        /******************************************
		 * @Name:		GetRequestedTuningMaskTime
		 * @Brief:		Returns the requested tuning mask time.
         * @Param1:     Ignition or steady state
         * @Param2:     Out variable with value of time
		 * @Return:		Error code value
		 * *****************************************/
		#endregion
		public virtual int GetRequestedTuningMaskTime(int state, ref ushort maskTime)
		{
			AEBusCmdData payload = new AEBusCmdData((byte)248);
			payload.SubCommand = 94;
			// Subcommand 94 carries four selectors. Requested values use 0 and 2 and actual values
			// use 1 and 3, each split by state 0 or non-zero. This method must keep to the even
			// pair so it never overlaps GetActualTuningMaskTime.
			if (state == 0)
				payload.WriteShort(0);
			else
				payload.WriteShort(2);

			int error = Comm.Execute(payload, true);
			if (error != 0)
				return error;

			maskTime = (ushort)BitConverter.ToUInt16(payload.ReceivedData, 0);

			return error;
		}
		#region IFrequencyTuningMaskTimeMultiLevelPulsing
        /******************************************
		 * @Name:		GetActualTuningMaskTime
		 * @Brief:		Returns the actual tuning mask time.
         * @Param1:     Ignition or steady state
         * @Param2:     Out variable with value of time
		 * @Return:		Error code value
		 * *****************************************/
		#endregion
		public virtual int GetActualTuningMaskTime(int state, ref ushort maskTime)
		{
			AEBusCmdData payload = new AEBusCmdData((byte)248);
			payload.SubCommand = 94;
			// This is the odd half of the subcommand 94 selectors. State 0 gives 1 and any other
			// state gives 3.
			if (state == 0)
				payload.WriteShort(1);
			else
				payload.WriteShort(3);

			int error = Comm.Execute(payload, true);
			if (error != 0)
				return error;

			maskTime = (ushort)BitConverter.ToUInt16(payload.ReceivedData, 0);

			return error;
		}
		#region IPower
        /******************************************
         * @Name:		GetWaterSolenoidStatus
         * @Brief:		Returns the water solenoid status
         * @Param1:     out value to return status in
         * @Return:		Error code value
         * *****************************************/
		#endregion	
		public virtual int GetWaterSolenoidStatus(out ushort status)
		{
			// The out value is zeroed before the exchange so that on a failed call the caller sees
			// 0, not stale data. The same pattern is used by every out-parameter reader below.
			status = 0;
			AEBusCmdData payload = new AEBusCmdData((byte)248);
			payload.SubCommand = 95;

			int error = Comm.Execute(payload, true);
			if (error != 0)
				return error;

			status = (ushort)BitConverter.ToUInt16(payload.ReceivedData, 0);

			return error;
		}
        #region IConfigurableIgnitionMultiLevelPulsing
        /******************************************
		 * @Name:		GetConfigurableIgnitionParameters
		 * @Brief:		Returns the configurable ignition step direction, gamma threshold,
		 * 				step size, and starting frequency.
         * @Param1:     Current state or reset state (0 or 1)
         * @Param2:     Out step direction
         * @Param3:     Out gamma threshold
         * @Param4:     Out step size
         * @Param5:     Out start frequency
		 * @Return:		Error code value
		 * *****************************************/
		#endregion
		public virtual int GetConfigurableIgnitionParameters(int state, ref ushort stepDirection, 
			ref ushort detectionThreshold, ref uint stepSize, ref uint startFrequency)
		{
			AEBusCmdData payload = new AEBusCmdData((byte)248);
			payload.SubCommand = 111;
			if (state == 0)
				payload.WriteShort(0);
			else
				payload.WriteShort(1);

			int error = Comm.Execute(payload, true);
			if (error != 0)
				return error;

			// The reply layout is: step direction (2 bytes at offset 0), gamma threshold (2 bytes
			// at offset 2), step size (4 bytes at offset 4), start frequency from offset 8.
			// Changing one field's width shifts every offset after it.
			stepDirection = (ushort)BitConverter.ToUInt16(payload.ReceivedData, 0);
			detectionThreshold = (ushort)BitConverter.ToUInt16(payload.ReceivedData, 2);
			stepSize = (uint)BitConverter.ToUInt32(payload.ReceivedData, 4);
			// The start frequency is taken from the four bytes at offset 8.
			startFrequency = (uint)BitConverter.ToUInt32(payload.ReceivedData, 8);

			return error;
		}
		#region IConfigurableIgnitionTuneDelayModeMultiLevelPulsing
        /******************************************
         * @Name:		GetTuningDelayMode
         * @Brief:		Get the Tuning Delay Mode
         * @Param1:     Returned mode
         * @Return:		error code value
		 * *****************************************/
		#endregion
        public virtual int GetTuningDelayMode(ref ushort mode)
        {
			AEBusCmdData payload = new AEBusCmdData((byte)248);
			payload.SubCommand = 112;

			int error = Comm.Execute(payload, true);
			if (error != 0)
				return error;

			mode = (ushort)BitConverter.ToUInt16(payload.ReceivedData, 0);

			return error;
		}
		#region IPulseModulation
        /******************************************
         * @Name:		GetPulsingModulationFrequency
         * @Brief:		Gets the pulsing modulation frequency
         * @Param1:     Out value for modulation frequency
         * @Return:		error code value
		 * *****************************************/
		#endregion	
		public virtual int GetPulsingModulationFrequency(out uint frequency)
		{
			frequency = 0;
			AEBusCmdData payload = new AEBusCmdData((byte)248);
			payload.SubCommand = 114;
			// Subcommand 114 is shared with the duty cycle reader. Selector 1 returns the
			// four-byte frequency and selector 2 returns the two-byte duty cycle.
			payload.WriteUShort(1);

			int error = Comm.Execute(payload, true);
			if (error != 0)
				return error;

			frequency = BitConverter.ToUInt32(payload.ReceivedData, 0);

			return error;
		}
		#region IPulseModulation
        /******************************************
         * @Name:		GetPulsingModulationDutyCycle
         * @Brief:		Returns the pulsing modulation duty cycle
         * @Param1:     Out value for duty cycle
         * @Return:		error code value
		 * *****************************************/
		#endregion	
		public virtual int GetPulsingModulationDutyCycle(out ushort dutyCycle)
		{
			dutyCycle = 0;
			AEBusCmdData payload = new AEBusCmdData((byte)248);
			payload.SubCommand = 114;
			payload.WriteUShort(2);

			int error = Comm.Execute(payload, true);
			if (error != 0)
				return error;

			dutyCycle = BitConverter.ToUInt16(payload.ReceivedData, 0);

			return error;
		}

		
	    #region ISetpointChangeMaskTime
        /******************************************
		 * @Name:		GetSetpointChangeMaskTime
		 * @Brief:		Returns the setpoint change mask time
         * @Param1:     Out value for time
         * @Return:		Error code value
		 * *****************************************/
        #endregion	
		public virtual int GetSetpointChangeMaskTime(ref ushort time)
		{
			AEBusCmdData payload = new AEBusCmdData((byte)248);
			payload.SubCommand = 117;
			payload.WriteUShort(1);

			int error = Comm.Execute(payload, true);
			if (error != 0)
				return error;

			time = (ushort)BitConverter.ToUInt16(payload.ReceivedData, 0);

			return error;
		}
		#region IPulsingRamp
        /******************************************
		 * @Name:		GetPulsingRampTime
		 * @Brief:		Get the Pulsing Ramp Time
         * @Param1:     Out Time
         * @Return:		error code value
		 * *****************************************/
		#endregion
		public virtual int GetPulsingRampTime(ref ushort time)
		{
			AEBusCmdData payload = new AEBusCmdData((byte)248);
			payload.SubCommand = 126;
		
			int error = Comm.Execute(payload, true);
			if (error != 0)
				return error;

			time = (ushort)BitConverter.ToUInt16(payload.ReceivedData, 0);

			return error;
		}
		#region IPulsingRamp
        /******************************************
		 * @Name:		GetPulseFrequencyDutyCycleCombo
		 * @Brief:		Get the Pulse Ramp Frequency and Ramp duty cycle values
         * @Param1:     Out Variable to store frequency value
		 * @Param2:		Out Variable to store duty cycle value
         * @Return:		error code value
		 * *****************************************/
		#endregion
		public virtual int GetPulseFrequencyDutyCycleCombo(ref uint frequency, ref ushort duty)
		{
			AEBusCmdData payload = new AEBusCmdData((byte)248);
			payload.SubCommand = 127;
		
			int error = Comm.Execute(payload, true);
			if (error != 0)
				return error;

			// Frequency and duty cycle come back in one reply: four bytes for frequency, then two
			// bytes for duty starting at offset 4.
			frequency = (uint)BitConverter.ToUInt32(payload.ReceivedData, 0);
			duty = (ushort)BitConverter.ToUInt16(payload.ReceivedData, 4);

			return error;
		}
		#region IFaults
        /******************************************
		 * @Name:		GetMaximumCurrentOutputLimit
		 * @Brief:		Gets the maximum current output limit
         * @Param1:     Out variable for the limit
         * @Return:		Error code value
		 * *****************************************/
		#endregion
		public virtual int GetMaximumCurrentOutputLimit(ref uint limit)
        {
            AEBusCmdData payload = new AEBusCmdData((byte)248);
            // No selector is sent here. GetUserIgnitionOvercurrentDuration uses the same
            // subcommand with selector 1, so the request with no data words is the one that
            // returns the current limit.
            payload.SubCommand = 132;

            int error = Comm.Execute(payload, true);
            if (error != 0)
                return error;

            limit = BitConverter.ToUInt32(payload.ReceivedData, 0);
            // The limit is cached in MaxCurrentLimit only on success. A failed read leaves both
            // the cache and the ref argument unchanged.
            MaxCurrentLimit = limit;

            return error;
        }
		#region IFaults
        /******************************************
		 * @Name:		GetUserIgnitionOvercurrentDuration
		 * @Brief:		Gets the duration for user ignition overcurrent.
         * @Param1:     Out variable for the duration
         * @Return:		Error code value
		 * *****************************************/
		#endregion
		public virtual int GetUserIgnitionOvercurrentDuration(ref uint duration)
		{
			AEBusCmdData payload = new AEBusCmdData((byte)248);
			payload.SubCommand = 132;
			// Selector 1 on subcommand 132 picks the overcurrent duration instead of the maximum
			// current limit.
			payload.WriteUShort(1);

			int error = Comm.Execute(payload, true);
			if (error != 0)
				return error;

			duration = BitConverter.ToUInt32(payload.ReceivedData, 0);

			return error;
		}
		#region IPhaseAngle
        /******************************************
         * @Name:		GetOutputPhaseAngle
         * @Brief:		Get the Phase Angle
         * @Param1:     Output or Partner
         * @Param2:		out angle value
         * @Return:		error code value
		 * *****************************************/
		#endregion
		public virtual int GetOutputPhaseAngle(int state, out float angle)
		{
			angle = 0;
			AEBusCmdData payload = new AEBusCmdData((byte)248);
			payload.SubCommand = 153;
			// State 0 sends selector 1 and every other state sends 0. The mapping is inverted
			// relative to the state value, so passing 1 for "output" would read the other channel.
			payload.WriteUShort((ushort)(state==0?1:0));

			int error = Comm.Execute(payload, true);
			if (error != 0)
				return error;

			angle = BitConverter.ToSingle(payload.ReceivedData, 0);

			return error;
		}
		#region IPhaseReadoutSingleDualPulsingTuningPlane
        /******************************************
		 * @Name:		GetTuningPlanePhaseAngle
		 * @Brief:		Gets the TP phase angle
		 * @Param1:		Sync tuning plane (0) or partner tuning plane (1)
         * @Param2:     Out variable for value
         * @Return:		Error code value
		 * *****************************************/
		#endregion
		public virtual int GetTuningPlanePhaseAngle(int state, out float angle)
		{
			angle = 0;
			AEBusCmdData payload = new AEBusCmdData((byte)248);
			payload.SubCommand = 156;
			// The first word picks the tuning plane, inverted as in GetOutputPhaseAngle: state 0
			// sends 1. The second word picks the quantity, where 0 is phase angle, 1 is reactive
			// impedance, 2 is voltage, 3 is current and 4 is real impedance. The order of the two
			// words is fixed.
			payload.WriteUShort((ushort)(state==0?1:0));
			payload.WriteUShort(0);

			int error = Comm.Execute(payload, true);
			if (error != 0)
				return error;

			angle = BitConverter.ToSingle(payload.ReceivedData, 0);

			return error;
		}
		#region IPhaseReadoutSingleDualPulsingTuningPlane
        /******************************************
		 * @Name:		GetTuningPlaneReactiveImpedance
		 * @Brief:		Gets the TP reactive impedance
		 * @Param1:		Sync tuning plane (0) or partner tuning plane (1)
         * @Param2:		Out variable for value
         * @Return:		Error code value
		 * ******************************************/
		#endregion
		public virtual int GetTuningPlaneReactiveImpedance(int state, out int impedance)
		{
			impedance = 0;
			AEBusCmdData payload = new AEBusCmdData((byte)248);
			payload.SubCommand = 156;
			payload.WriteUShort((ushort)(state==0?1:0));
			payload.WriteUShort(1);

			int error = Comm.Execute(payload, true);
			if (error != 0)
				return error;

			// The reactive impedance is read as a signed 32-bit value, so negative readings keep
			// their sign.
			impedance = BitConverter.ToInt32(payload.ReceivedData, 0);

			return error;
		}
		#region IOutputVoltageCurrentDualPulsingTuningPlaneControl
        /******************************************
		 * @Name:		GetTuningPlaneVoltage
		 * @Brief:		Gets the TP voltage
		 * @Param1:		Sync tuning plane (0) or partner tuning plane (1)
         * @Param2:     Out variable for value
         * @Return:		Error code value
		 * ******************************************/
		#endregion
		public virtual int GetTuningPlaneVoltage(int state, out float voltage)
		{
			voltage = 0;
			AEBusCmdData payload = new AEBusCmdData((byte)248);
			payload.SubCommand = 156;
			payload.WriteUShort((ushort)(state==0?1:0));
			payload.WriteUShort(2);

			int error = Comm.Execute(payload, true);
			if (error != 0)
				return error;

			// Voltage and current on subcommand 156 come back as four-byte floats, while the
			// impedances come back as signed integers. Each reader must match the type used for
			// its quantity selector.
			voltage = BitConverter.ToSingle(payload.ReceivedData, 0);

			return error;
		}
		#region IOutputVoltageCurrentDualPulsingTuningPlaneControl
        /******************************************
		 * @Name:		GetTuningPlaneCurrent
		 * @Brief:		Gets the TP current
		 * @Param1:		Sync tuning plane (0) or partner tuning plane (1)
         * @Param2:     Out variable for value
         * @Return:		Error code value
		 * ******************************************/
		#endregion
		public virtual int GetTuningPlaneCurrent(int state, out float current)
		{
			current = 0;
			AEBusCmdData payload = new AEBusCmdData((byte)248);
			payload.SubCommand = 156;
			payload.WriteUShort((ushort)(state==0?1:0));
			payload.WriteUShort(3);

			int error = Comm.Execute(payload, true);
			if (error != 0)
				return error;

			current = BitConverter.ToSingle(payload.ReceivedData, 0);

			return error;
		}
		#region IPhaseReadoutSingleDualPulsingTuningPlane
        /******************************************
		 * @Name:		GetTuningPlaneRealImpedance
		 * @Brief:		Gets the TP real impedance
		 * @Param1:		Sync tuning plane (0) or partner tuning plane (1)
         * @Param2:     Out variable for value
         * @Return:		Error code value
		 * ******************************************/
		#endregion
		public virtual int GetTuningPlaneRealImpedance(int state, out int impedance)
		{
			impedance = 0;
			AEBusCmdData payload = new AEBusCmdData((byte)248);
			payload.SubCommand = 156;
			payload.WriteUShort((ushort)(state==0?1:0));
			payload.WriteUShort(4);

			int error = Comm.Execute(payload, true);
			if (error != 0)
				return error;

			// The real impedance is read as a signed 32-bit value, the same as the reactive
			// impedance.
			impedance = BitConverter.ToInt32(payload.ReceivedData, 0);

			return error;
		}
		#region IPulsingParameters
        /******************************************
		 * @Name:		GetDCRailVoltage
		 * @Brief:		Get the DC Rail Voltage.
		 * 				This can be used in conjunction with
		 * 				the model based phase angle when recalibrating
         * @Param1:     Out Voltage
         * @Return:		error code value
		 * *****************************************/
		#endregion
		public virtual int GetDCRailVoltage(out ushort voltage)
        {
			voltage = 0;
			AEBusCmdData payload = new AEBusCmdData((byte)248);
			payload.SubCommand = 157;
	
			int error = Comm.Execute(payload, true);
			if (error != 0)
				return error;

			voltage = (ushort)(BitConverter.ToUInt16(payload.ReceivedData, 0));

			return error;
		}
		#region ICurrentRegModeIgnition
        /******************************************
		 * @Name:		GetCurrentRegModeIgnitionSetpoint
		 * @Brief:		Get the Current Reg Mode Ignition Setpoint
         * @Param1:     State
         * @Param2:		Out Variable to store setpoint value
         * @Return:		error code value
		 * *****************************************/
		#endregion
		public virtual int GetCurrentRegModeIgnitionSetpoint(int state, out uint setpoint)
		{
			setpoint = 0;
			AEBusCmdData payload = new AEBusCmdData((byte)248);
			payload.SubCommand = 158;
			// Subcommand 158 multiplexes four values. The setpoint uses 2 for state 0 and 0
			// otherwise, and the timer uses 3 and 1. State 0 always selects the higher-numbered
			// selector.
			payload.WriteUShort((ushort)(state == 0 ? 2 : 0));
		
			int error = Comm.Execute(payload, true);
			if (error != 0)
				return error;

			setpoint = BitConverter.ToUInt32(payload.ReceivedData, 0);

			return error;
		}
		#region ICurrentRegModeIgnition
        /******************************************
		 * @Name:		GetCurrentRegModeIgnitionTimer
		 * @Brief:		Get the Current Reg Mode Ignition Timer
         * @Param1:     State
         * @Param2:		Out Variable to store timer value
         * @Return:		error code value
		 * *****************************************/
		#endregion
		public virtual int GetCurrentRegModeIgnitionTimer(int state, out uint timer)
		{
			timer = 0;
			AEBusCmdData payload = new AEBusCmdData((byte)248);
			payload.SubCommand = 158;
			// These selectors are the odd counterparts of the setpoint selectors on the same
			// subcommand.
			payload.WriteUShort((ushort)(state == 0 ? 3 : 1));
		
			int error = Comm.Execute(payload, true);
			if (error != 0)
				return error;

			timer = BitConverter.ToUInt32(payload.ReceivedData, 0);

			return error;
		}
		#region ILowRealImpedanceCurrent
        /******************************************
		 * @Name:		GetLowRIgnitionRealMinThreshold
		 * @Brief:		Get the Low R Real Min Threshold
         * @Param1:     Out Variable to store threshold value
         * @Return:		error code value
		 * *****************************************/
		#endregion
		public virtual int GetLowRIgnitionRealMinThreshold(out uint threshold)
		{
			threshold = 0;
			AEBusCmdData payload = new AEBusCmdData((byte)248);
			payload.SubCommand = 160;
			// Subcommand 160 selectors: 0 is the real minimum threshold, 1 is the high power
			// setpoint, 2 is the monitoring duration, 3 is the high power duration and 4 is the
			// high current duration. Each reply is a four-byte uint.
			payload.WriteUShort(0);
		
			int error = Comm.Execute(payload, true);
			if (error != 0)
				return error;

			threshold = BitConverter.ToUInt32(payload.ReceivedData, 0);

			return error;
		}
		#region ILowRealImpedanceCurrent
        /******************************************
		 * @Name:		GetLowRIgnitionHighPowerSetpoint
		 * @Brief:		Get the Low R High Power Setpoint
         * @Param1:     Out Variable to store setpoint value
         * @Return:		error code value
		 * *****************************************/
		#endregion
		public virtual int GetLowRIgnitionHighPowerSetpoint(out uint setpoint)
		{
			setpoint = 0;
			AEBusCmdData payload = new AEBusCmdData((byte)248);
			payload.SubCommand = 160;
			payload.WriteUShort(1);
		
			int error = Comm.Execute(payload, true);
			if (error != 0)
				return error;

			setpoint = BitConverter.ToUInt32(payload.ReceivedData, 0);

			return error;
		}
		#region ILowRealImpedanceCurrent
        /******************************************
		 * @Name:		GetLowRIgnitionRealMonitoringDuration
		 * @Brief:		Gets the duration that the algorithm monitors real impedance for
         * @Param1:     Out variable
         * @Return:		error code value
		 * *****************************************/
		#endregion
		public virtual int GetLowRIgnitionRealMonitoringDuration(out uint duration)
		{
			duration = 0;
			AEBusCmdData payload = new AEBusCmdData((byte)248);
			payload.SubCommand = 160;
			payload.WriteUShort(2);
		
			int error = Comm.Execute(payload, true);
			if (error != 0)
				return error;

			duration = BitConverter.ToUInt32(payload.ReceivedData, 0);

			return error;
		}
		#region ILowRealImpedanceCurrent
        /******************************************
		 * @Name:		GetLowRIgnitionHighPowerSetpointDuration
		 * @Brief:		Gets the duration that the algorithm delivers high power if
		 * 				the real impedance minimum is met.
         * @Param1:     Out variable
         * @Return:		error code value
		 * *****************************************/
		#endregion
		public virtual int GetLowRIgnitionHighPowerSetpointDuration(out uint duration)
		{
			duration = 0;
			AEBusCmdData payload = new AEBusCmdData((byte)248);
			payload.SubCommand = 160;
			payload.WriteUShort(3);
		
			int error = Comm.Execute(payload, true);
			if (error != 0)
				return error;

			duration = BitConverter.ToUInt32(payload.ReceivedData, 0);

			return error;
		}
		#region ILowRealImpedanceCurrent
        /******************************************
		 * @Name:		GetLowRIgnitionHighCurrentSetpointDuration
		 * @Brief:		Gets the duration that the algorithm delivers high current if
		 * 				the real impedance minimum is not met.
         * @Param1:     Out variable
         * @Return:		error code value
		 * *****************************************/
		#endregion
		public virtual int GetLowRIgnitionHighCurrentSetpointDuration(out uint duration)
		{
			duration = 0;
			AEBusCmdData payload = new AEBusCmdData((byte)248);
			payload.SubCommand = 160;
			payload.WriteUShort(4);
		
			int error = Comm.Execute(payload, true);
			if (error != 0)
				return error;

			duration = BitConverter.ToUInt32(payload.ReceivedData, 0);

			return error;
		}
		#region IChamberTest
        /******************************************
        * @Name:		GetChamberTestDataPointCount
        * @Brief:		Gets the number of data points in the chamber test
        * @Param1:     Out variable for value
        * @Return:		error code value
        * *****************************************/
        #endregion
        public virtual int GetChamberTestDataPointCount(out ushort count)
        {
            count = 0;
            AEBusCmdData payload = new AEBusCmdData((byte)248);
            payload.SubCommand = 162;
            // Subcommand 162 uses selector 1 for the point count and selector 3 for the status.
            // Selectors 0 and 2 are not sent from this class.
            payload.WriteUShort(1);

            int error = Comm.Execute(payload, true);
            if (error != 0)
                return error;

            count = BitConverter.ToUInt16(payload.ReceivedData, 0);

            return error;
        }
		#region IChamberTest
        /******************************************
		 * @Name:		GetChamberTestStatus
		 * @Brief:		Gets the status of the chamber test
         * @Param1:     Out variable for value
         * @Return:		error code value
		 * *****************************************/
		#endregion
		public virtual int GetChamberTestStatus(out ushort status)
        {
			status = 0;
			AEBusCmdData payload = new AEBusCmdData((byte)248);
			payload.SubCommand = 162;
			payload.WriteUShort(3);

			int error = Comm.Execute(payload, true);
			if (error != 0)
				return error;

			status = BitConverter.ToUInt16(payload.ReceivedData, 0);

			return error;
		}
		#region IChamberTest
        /******************************************
		 * @Name:		GetChamberTestData
		 * @Brief:		Gets the chamber test data
         * @Param1:     Out variable for value
         * @Return:		error code value
		 * *****************************************/
		#endregion
		public virtual int GetChamberTestData(out byte[] data)
        {
			data = null;
			AEBusCmdData payload = new AEBusCmdData((byte)248);
			payload.SubCommand = 163;
			// Subcommand 163 returns a variable-length block. Selector 0 gives normal data and
			// selector 1 gives engineering data.
			payload.WriteUShort(0);

			int error = Comm.Execute(payload, true);
			if (error != 0)
				return error;

			// The array is sized from the reported reply length, so it holds exactly what came
			// back, possibly zero bytes. On failure, data stays null, not empty.
			data = new byte[payload.ReceivedDataLength];
			Array.Copy(payload.ReceivedData, data, data.Length);

			return error;
		}
	
		#region IChamberTestEngineering
        /******************************************
		 * @Name:		GetChamberTestEngineeringData
		 * @Brief:		Gets the chamber test engineering data
         * @Param1:     Out variable for value
         * @Return:		error code value
		 * *****************************************/
		#endregion
		public virtual int GetChamberTestEngineeringData(out byte[] data)
		{
			data = null;
			AEBusCmdData payload = new AEBusCmdData((byte)248);
			payload.SubCommand = 163;
			payload.WriteUShort(1);

			int error = Comm.Execute(payload, true);
			if (error != 0)
				return error;
		
			// This follows the same sizing rule as GetChamberTestData. Callers must handle null on
			// failure and a zero-length array on an empty reply.
			data = new byte[payload.ReceivedDataLength];
			Array.Copy(payload.ReceivedData, data, data.Length);

			return error;
		}
		#region IRFOnDelay
        /******************************************
		 * @Name:		GetRFOnDelay
		 * @Brief:		Get the RF On Delay
         * @Param1:     Out variable for delay
         * @Return:		error code value
		 * *****************************************/
		#endregion
		public virtual int GetRFOnDelay(out ushort delay)
		{
			delay = 0;
			AEBusCmdData payload = new AEBusCmdData((byte)248);
			payload.SubCommand = 164;		
	
			int error = Comm.Execute(payload, true);
			if (error != 0)
				return error;

			delay = BitConverter.ToUInt16(payload.ReceivedData, 0);

			return error;
		}
		#region INoPlasmaMonitoringConfiguration
        /******************************************
		 * @Name:		GetNoPlasmaRValueThreshold
		 * @Brief:		Get the R-value threshold
         * @Param1:     Out variable to store value
         * @Return:		error code value
		 * *****************************************/
		#endregion
		public virtual int GetNoPlasmaRValueThreshold(out ushort threshold)
		{
			threshold = 0;
			AEBusCmdData payload = new AEBusCmdData((byte)248);
			payload.SubCommand = 166;
			// Subcommand 166 selectors: 0 is the R-value threshold, 1 is the RF on delay and 2 is
			// the fault delay. Each reply is two bytes.
			payload.WriteUShort(0);
	
			int error = Comm.Execute(payload, true);
			if (error != 0)
				return error;

			threshold = BitConverter.ToUInt16(payload.ReceivedData, 0);

			return error;
		}
		#region INoPlasmaMonitoringConfiguration
        /******************************************
		 * @Name:		GetNoPlasmaRFOnDelay
		 * @Brief:		Get the RF on delay
         * @Param1:     Out variable to store value
         * @Return:		error code value
		 * *****************************************/
		#endregion
		public virtual int GetNoPlasmaRFOnDelay(out ushort delay)
		{
			delay = 0;
			AEBusCmdData payload = new AEBusCmdData((byte)248);
			payload.SubCommand = 166;
			payload.WriteUShort(1);
	
			int error = Comm.Execute(payload, true);
			if (error != 0)
				return error;

			delay = BitConverter.ToUInt16(payload.ReceivedData, 0);

			return error;
		}
		#region INoPlasmaMonitoringConfiguration
        /******************************************
		 * @Name:		GetNoPlasmaFaultDelay
		 * @Brief:		Get the fault delay
         * @Param1:     Out variable to store value
         * @Return:		error code value
		 * *****************************************/
		#endregion
		public virtual int GetNoPlasmaFaultDelay(out ushort delay)
		{
			delay = 0;
			AEBusCmdData payload = new AEBusCmdData((byte)248);
			payload.SubCommand = 166;
			payload.WriteUShort(2);
	
			int error = Comm.Execute(payload, true);
			if (error != 0)
				return error;

			delay = BitConverter.ToUInt16(payload.ReceivedData, 0);

			return error;
		}
		#region ISleepMode
        /******************************************
		 * @Name:		GetSleepModeEnabled
		 * @Brief:		Gets the sleep mode enabled status
         * @Param1:     Out variable for the status
         * @Return:		error code value
		 * *****************************************/
		#endregion
		public virtual int GetSleepModeEnabled(out bool enabled)
		{
			enabled = false;
			AEBusCmdData payload = new AEBusCmdData((byte)248);
			payload.SubCommand = 196;	
	
			int error = Comm.Execute(payload, true);
			if (error != 0)
				return error;


			// Only a first reply byte of exactly 1 counts as enabled. Any other value, including 2
			// or 255, reads as disabled.
			enabled = payload.ReceivedData[0] == 1;

			return error;
		}
		#region IChamberTest
        /******************************************
		 * @Name:		GetCondensationIndicator
		 * @Brief:		Gets the condensation indicator
         * @Param1:     Output variable
         * @Return:		error code value
		 * *****************************************/
		#endregion
		public virtual int GetCondensationIndicator(out ushort indicator)
		{
			indicator = 0;
			AEBusCmdData payload = new AEBusCmdData((byte)248);
			payload.SubCommand = 198;
	
			int error = Comm.Execute(payload, true);
			if (error != 0)
				return error;

			indicator = BitConverter.ToUInt16(payload.ReceivedData, 0);

			return error;
		}
		#region IChamberTest
        /******************************************
		 * @Name:		GetOnboardSensorReadings
		 * @Brief:		Get Humidity and Onboard Temperature readings
         * @Param1:     out variable for humidity
         * @Param2:     out variable for temp
         * @Return:		error code value
		 * *****************************************/
		#endregion
		public virtual int GetOnboardSensorReadings(out ushort humidity, out ushort temperature)
		{
			humidity = 0;
			temperature = 0;
			AEBusCmdData payload = new AEBusCmdData((byte)248);
			payload.SubCommand = 199;	
	
			int error = Comm.Execute(payload, true);
			if (error != 0)
				return error;

			// Humidity and temperature share one reply: humidity is two bytes at offset 0 and
			// temperature is two bytes at offset 2.
			humidity = BitConverter.ToUInt16(payload.ReceivedData, 0);
			temperature = BitConverter.ToUInt16(payload.ReceivedData, 2);

			return error;
		}
		#region IDeviceConfig
        /******************************************
         * @Name:		GetConfigCheckSum
         * @Brief:		Returns the checksum of the settings
         * @Param1:     Out result
         * @Return:		Error code value
		 * *****************************************/
		#endregion
		public virtual int GetConfigCheckSum(ref byte[] checkSum)
		{
			// The caller's array is reused only when it already holds 16 bytes; any other length
			// is replaced by a fresh 16-byte array, so callers must read the result from the ref
			// argument after the call rather than from their own reference.
			if (checkSum.Length != 16)
				checkSum = new byte[16];

			AEBusCmdData payload = new AEBusCmdData((byte)248);
			payload.SubCommand = 227;
			payload.WriteUShort((ushort)0);

			int error = Comm.Execute(payload, true);
			if (error != 0)
				return error;

			// The copy length comes from the reply, not from the 16-byte buffer, so the reply
			// length sets how many checksum bytes are filled.
			Array.Copy(payload.ReceivedData, checkSum, payload.ReceivedDataLength);

			return error;
		}
		#region ISyncTech
        /******************************************
		 * @Name:		GetSyncTechAutoDataEnabled
		 * @Brief:		Gets whether SyncTech automatic data transfer
		 * 				is enabled.
         * @Param1:     Out variable for status
         * @Return:		error code value
		 * *****************************************/
		#endregion
		public virtual int GetSyncTechAutoDataEnabled(out bool enabled)
		{
			enabled = false;
			AEBusCmdData payload = new AEBusCmdData((byte)248);
			payload.SubCommand = 302;
			// Subcommand 302 selectors: 1 is auto data enabled, 2 is auto data address and 3 is
			// cable termination.
			payload.WriteUShort(1);

			int error = Comm.Execute(payload, true);
			if (error != 0)
				return error;

			// Convert.ToBoolean treats any non-zero first byte as true. This differs from
			// GetSleepModeEnabled, which accepts only 1.
			enabled = Convert.ToBoolean(payload.ReceivedData[0]);

			return error;
		}
		#region ISyncTech
        /******************************************
		 * @Name:		GetSyncTechAutoDataAddress
		 * @Brief:		Gets the synctech auto data address
         * @Param1:     Out variable for address
         * @Return:		error code value
		 * *****************************************/
		#endregion
		public virtual int GetSyncTechAutoDataAddress(out ushort address)
		{
			address = 0;
			AEBusCmdData payload = new AEBusCmdData((byte)248);
			payload.SubCommand = 302;
			payload.WriteUShort(2);

			int error = Comm.Execute(payload, true);
			if (error != 0)
				return error;

			address = BitConverter.ToUInt16(payload.ReceivedData, 0);

			return error;
		}
		#region ISyncTech
        /******************************************
		 * @Name:		GetSyncTechCableTermination
		 * @Brief:		Gets whether cable termination is on or off
         * @Param1:     Out variable for status
         * @Return:		Error code value
		 * *****************************************/
		#endregion
		public virtual int GetSyncTechCableTermination(out bool on)
		{
			on = false;
			AEBusCmdData payload = new AEBusCmdData((byte)248);
			payload.SubCommand = 302;
			payload.WriteUShort(3);

			int error = Comm.Execute(payload, true);

			if (error != 0)
				return error;

			// Only the first reply byte is examined, and any non-zero value means termination is
			// on.
			on = Convert.ToBoolean(payload.ReceivedData[0]);

			return error;
		}
	}
}
