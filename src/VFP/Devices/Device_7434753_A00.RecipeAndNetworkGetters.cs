/*
 * Reads measurements, latch states, recipe data, firmware revisions, arc settings and network
 * status from the generator, with at most one query per method. Each method that reaches the
 * device builds an AEBusCmdData from a command code, appends selector bytes that pick the item,
 * and runs it through Comm.Execute. On any result other than of.ERR_OK it returns that code at
 * once without decoding anything. On success it decodes fixed offsets of ReceivedData into the
 * caller's ref or out arguments and returns the result. The methods need no particular call order.
 * The only state they share is the faultDescriptions and warningDescriptions maps, which keep
 * description strings between calls.
 */
using System;
using System.Linq;
using System.Text;
using AECommLibrary;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.PIN;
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
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.SmithChart;
using VFP.Forms.DataLogging;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.EasyButton;

namespace VFP.Devices
{
	partial class Device_7434753_A00 : AEDevice,	IResetStatistics,
											IPowerOnOff, IControlMode, IRegulationMode, ISetpoint,
											IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing,
											IExternalReadbackBias,
											IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, IBasicViewStandard,
											IFrequencyBasicAndRampTime, IFrequencyBasic, ITuningParameters, IGammaThreshold, IIgnitionMode,
											IFrequencyStep, IFrequencyStepGain, ISweepAutoFrequency, ISweepParameters, IFrequencySkip, IFrequencyTuningMode, IFrequencyTuningMaskTime,
											IPulsingMode, IPulsingParameters, ISyncDelaySinglePulsing, ISlaveSinglePulsing, IPulsingOutput, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IMeasuredPulsingParameters, IPulsingCapabilities, IPulseMeasurementDelays,
											IFastIgnitionTuning, IFastIgnition,
											IReflectedPowerTimer,
											IControlLoopGain,
											IPowerLimitsCorrectionCoeff, IPowerLimits,
											ISetPointRamping,
											IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus,
											INetwork,
											IWatchdog,
											IPINReadOnly,
											IAutoRun,
											IPINEdit,
											IPerformanceMonitorStatistics,
											IFanOperation4, IFanSpeed, IFanSmokeDetector2,
											ILEDPanel,
											IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration,
											IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
											ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider,
											IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl,
											IMeasurementData, IMeasurementCorrectionFactors,
											IMaskedFaultsNVSetState, IMaskedFaultsNV,
											IRegisterEditor, IDCSectionFPGA,
											IThermistorDCRFColdplateHeatedAmbientDualInverter, IThermistorDCRFColdplateHeatedAmbient, IAirFlowCFM, IThermistorDeltaTemperature, IThermistorResistanceCorrection,
											IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
											IIMDControl,
											IRampingMemoryMode,
											ISerialPort,
											IRecipe, IEditRecipeFinalOutput, IEditRecipe,
											ICexControl,
											IUserReadbackFilterConfig,IUserCardLowScale,
											IRealTimeClock,
											IAutoStabilityExtended, IAutoStability,
											IEEPROMDigitalSignature, IEEPROM,
											ILogging,
											ISmithChart,
											IMonitor,
											IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging,
											IStatisticsDisplay, IStatisticsSamplePulseMaskAcquisitionPercentMode, IStatisticsSamplePulseMaskAcquisition, IStatisticsSamplePulseMask, IStatisticsSampleParams,
											ISweepLog,
											ITuningLog,IEasyButton
	{
		// One query returns four signed 32-bit values back to back, so the reply must hold at
		// least 16 bytes. Offsets 0, 4, 8 and 12 fill reflected Q, reflected I, forward Q and
		// forward I, in the same order as the parameters. On failure the four ref arguments keep
		// whatever values the caller passed in.
		public virtual int GetCorrectedPowerMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
		{
			AEBusCmdData comm = new AEBusCmdData(of.QUERY_CORRECTD_PWR_MEAS);

			// AllPowerData asks for every power component in one reply, instead of one query per
			// component.
			comm.WriteByte((byte)MeasDataIndex.AllPowerData);
			int result = Comm.Execute(comm, true);

			if (result != of.ERR_OK)
				return result;

			// BitConverter reads in the host's byte order, so each 4-byte group is taken as it
			// arrives with no swapping.
			reflectedQ = BitConverter.ToInt32(comm.ReceivedData, 0);
			reflectedI = BitConverter.ToInt32(comm.ReceivedData, 4);
			forwardQ = BitConverter.ToInt32(comm.ReceivedData, 8);
			forwardI = BitConverter.ToInt32(comm.ReceivedData, 12);

			return result;
		}

		// QUERY_DIGITAL_OUTPUT serves several digital states, and the selector byte picks the user
		// card output latch. Only the first reply byte is kept. On failure data is left as the
		// caller set it.
		public virtual int GetUserCardOutputLatchData(ref byte data)
		{
			AEBusCmdData comm = new AEBusCmdData(of.QUERY_DIGITAL_OUTPUT);

			comm.WriteByte((byte)DigitalStatusType.UserCardOutputLatchData);
			int result = Comm.Execute(comm, true);

			if (result != of.ERR_OK)
				return result;

			data = comm.ReceivedData[0];

			return result;
		}

		// Uses the same command as GetUserCardOutputLatchData and differs only in the selector
		// byte. The LEDPanelOutputLatch selector picks the panel latch, and the state is the first
		// reply byte.
		public virtual int GetLEDPanelOutputLatchState(ref byte data)
		{
			AEBusCmdData comm = new AEBusCmdData(of.QUERY_DIGITAL_OUTPUT);

			comm.WriteByte((byte)DigitalStatusType.LEDPanelOutputLatch);

			int result = Comm.Execute(comm, true);

			if (result != of.ERR_OK)
				return result;

			data = comm.ReceivedData[0];

			return result;
		}

		// Every recipe getter sends RECIPE_DATA_ACCESS with four address bytes in a fixed order:
		// recipe id, location, step and sub location. Location 0 with step 0 addresses values that
		// belong to the whole recipe. Here sub location 0 gives the step count, 1 the iteration
		// count and 2 the final output state. The reply is always read as a 32-bit int at offset
		// 0.
		public virtual int GetRecipeNumSteps(byte recipe, ref int steps)
		{
			//recipe information
			AEBusCmdData comm = new AEBusCmdData(of.RECIPE_DATA_ACCESS);

			comm.WriteByte(recipe);  //recipe id
			// The location and step bytes must still be sent as zero so that the sub location
			// lands in the fourth position the device expects.
			comm.WriteByte((byte)0); //location: 0
			comm.WriteByte((byte)0); //step: 0
			comm.WriteByte((byte)0); //sub location: 0: num steps.
			int result = Comm.Execute(comm, true);

			if (result != of.ERR_OK)
				return result;

			steps = BitConverter.ToInt32(comm.ReceivedData, 0);
			return result;
		}

		// Same address as GetRecipeNumSteps except sub location 1, so the two differ only in the
		// last byte sent.
		public virtual int GetRecipeNumIterations(byte recipe, ref int iterations)
		{
			//recipe information
			AEBusCmdData comm = new AEBusCmdData(of.RECIPE_DATA_ACCESS);

			comm.WriteByte(recipe);  //recipe id
			comm.WriteByte((byte)0); //location: 0
			comm.WriteByte((byte)0); //step: 0
			comm.WriteByte((byte)1); //sub location: 1: num iterations.
			int result = Comm.Execute(comm, true);

			if (result != of.ERR_OK)
				return result;

			iterations = BitConverter.ToInt32(comm.ReceivedData, 0);
			return result;
		}

		// Sub location 2 of the recipe-level block holds the final output state, decoded as a
		// 32-bit int like the other recipe fields.
		public virtual int GetRecipeFinalOutputState(byte recipe, ref int outputState)
		{
			//recipe information
			AEBusCmdData comm = new AEBusCmdData(of.RECIPE_DATA_ACCESS);

			comm.WriteByte(recipe);  //recipe id
			comm.WriteByte((byte)0); //location: 0
			comm.WriteByte((byte)0); //step: 0
			comm.WriteByte((byte)2); //sub location: 2: Final output state.
			int result = Comm.Execute(comm, true);

			if (result != of.ERR_OK)
				return result;

			outputState = BitConverter.ToInt32(comm.ReceivedData, 0);
			return result;
		}

		// Location 1 switches to per-step data, and the step byte picks the step. Sub locations 0
		// to 6 select type, duration, setpoint, ramp mode, ramp rate, frequency mode and frequency
		// in the getters that follow. For example, the ramp rate of step 2 in recipe 3 is
		// requested with the bytes 3, 1, 2, 4.
		public virtual int GetRecipeStepType(byte recipe, byte step, ref int stepType)
		{
			//recipe information
			AEBusCmdData comm = new AEBusCmdData(of.RECIPE_DATA_ACCESS);

			comm.WriteByte(recipe);  //recipe id
			comm.WriteByte((byte)1); //location: 1 - step data

			comm.WriteByte(step);    //step id
			comm.WriteByte((byte)0); //sub location: 0: step mode - output or tuning
			int result = Comm.Execute(comm, true);

			if (result != of.ERR_OK)
				return result;

			stepType = BitConverter.ToInt32(comm.ReceivedData, 0);
			return result;
		}

		// Sub location 1 of step data returns the step duration as a 32-bit int at offset 0. It is
		// left unchanged on failure.
		public virtual int GetRecipeStepDuration(byte recipe, byte step, ref int duration)
		{
			//recipe information
			AEBusCmdData comm = new AEBusCmdData(of.RECIPE_DATA_ACCESS);

			comm.WriteByte(recipe);  //recipe id
			comm.WriteByte((byte)1); //location: 1 - step data

			comm.WriteByte(step);    //step id
			comm.WriteByte((byte)1); //sub location: 1: step duration
			int result = Comm.Execute(comm, true);

			if (result != of.ERR_OK)
				return result;

			duration = BitConverter.ToInt32(comm.ReceivedData, 0);
			return result;
		}

		// Sub location 2 returns the step setpoint. The raw integer is passed back with no
		// scaling.
		public virtual int GetRecipeStepSetpoint(byte recipe, byte step, ref int setpoint)
		{
			//recipe information
			AEBusCmdData comm = new AEBusCmdData(of.RECIPE_DATA_ACCESS);

			comm.WriteByte(recipe);  //recipe id
			comm.WriteByte((byte)1); //location: 1 - step data

			comm.WriteByte(step);    //step id
			comm.WriteByte((byte)2); //sub location: 2: step setpoint
			int result = Comm.Execute(comm, true);

			if (result != of.ERR_OK)
				return result;

			setpoint = BitConverter.ToInt32(comm.ReceivedData, 0);
			return result;
		}

		// Sub location 3 returns the ramp mode as a raw integer code.
		public virtual int GetRecipeStepRampMode(byte recipe, byte step, ref int rampMode)
		{
			//recipe information
			AEBusCmdData comm = new AEBusCmdData(of.RECIPE_DATA_ACCESS);

			comm.WriteByte(recipe);  //recipe id
			comm.WriteByte((byte)1); //location: 1 - step data

			comm.WriteByte(step);    //step id
			comm.WriteByte((byte)3); //sub location: 3: step ramp mode
			int result = Comm.Execute(comm, true);

			if (result != of.ERR_OK)
				return result;

			rampMode = BitConverter.ToInt32(comm.ReceivedData, 0);
			return result;
		}

		// Sub location 4 returns the ramp rate. It pairs with the ramp mode read by
		// GetRecipeStepRampMode for the same step.
		public virtual int GetRecipeStepRampRate(byte recipe, byte step, ref int rampRate)
		{
			//recipe information
			AEBusCmdData comm = new AEBusCmdData(of.RECIPE_DATA_ACCESS);

			comm.WriteByte(recipe);  //recipe id
			comm.WriteByte((byte)1); //location: 1 - step data

			comm.WriteByte(step);    //step id
			comm.WriteByte((byte)4); //sub location: 4: step ramp rate
			int result = Comm.Execute(comm, true);

			if (result != of.ERR_OK)
				return result;

			rampRate = BitConverter.ToInt32(comm.ReceivedData, 0);
			return result;
		}

		// Sub location 5 returns the frequency mode code for the step.
		public virtual int GetRecipeStepFreqMode(byte recipe, byte step, ref int freqMode)
		{
			//recipe information
			AEBusCmdData comm = new AEBusCmdData(of.RECIPE_DATA_ACCESS);

			comm.WriteByte(recipe);  //recipe id
			comm.WriteByte((byte)1); //location: 1 - step data

			comm.WriteByte(step);    //step id
			comm.WriteByte((byte)5); //sub location: 5: step frequency mode
			int result = Comm.Execute(comm, true);

			if (result != of.ERR_OK)
				return result;

			freqMode = BitConverter.ToInt32(comm.ReceivedData, 0);
			return result;
		}

		// Sub location 6 returns the step frequency as a raw 32-bit integer.
		public virtual int GetRecipeStepFrequency(byte recipe, byte step, ref int frequency)
		{
			//recipe information
			AEBusCmdData comm = new AEBusCmdData(of.RECIPE_DATA_ACCESS);

			comm.WriteByte(recipe);  //recipe id
			comm.WriteByte((byte)1); //location: 1 - step data

			comm.WriteByte(step);    //step id
			comm.WriteByte((byte)6); //sub location: 6: step frequency
			int result = Comm.Execute(comm, true);

			if (result != of.ERR_OK)
				return result;

			frequency = BitConverter.ToInt32(comm.ReceivedData, 0);
			return result;
		}

		// The out parameters are set to zero first because C# requires them assigned on every
		// path, so a failed query hands the caller zeros. The reply layout is byte 0 for the
		// recipe, bytes 1 to 2 for the iteration as UInt16, byte 3 for the step and byte 4 for the
		// flags. The reply therefore needs at least 5 bytes.
		public virtual int GetRecipeStatus(out byte activeRecipe, out ushort recipeIteration, out byte recipeStep, out byte statusFlags)
		{
			activeRecipe = 0;
			recipeIteration = 0;
			recipeStep = 0;
			statusFlags = 0;

			AEBusCmdData comm = new AEBusCmdData(of.QUERY_RECIPE_STATUS);

			// GetActiveRecipe sends this same request, so both methods report the recipe from the
			// same byte 0.
			comm.WriteByte(1/*active recipe*/);

			int result = Comm.Execute(comm, true);

			if (result != of.ERR_OK)
			{
				return result;
			}

			activeRecipe = comm.ReceivedData[0];
			recipeIteration = BitConverter.ToUInt16(comm.ReceivedData, 1);
			recipeStep = comm.ReceivedData[3];
			statusFlags = comm.ReceivedData[4];

			return result;
		}

		// Unlike GetRecipeStatus, this uses a ref argument. On failure the caller's recipe value
		// stays as it was rather than becoming zero.
		public virtual int GetActiveRecipe(ref byte recipe)
		{
			AEBusCmdData comm = new AEBusCmdData(of.QUERY_RECIPE_STATUS);

			comm.WriteByte(1/*active recipe*/);

			int result = Comm.Execute(comm, true);

			if (result != of.ERR_OK)
			{
				return result;
			}

			recipe = comm.ReceivedData[0];
			return result;
		}

		// Sends the module id, the block offset and a fixed size selector of 3, which the code
		// labels as 256-8. On success it replaces the caller's array with a new 248-byte copy of
		// the reply, because 256 - 8 = 248. The reply must hold at least 248 bytes or Array.Copy
		// throws. On failure the caller's array reference is left untouched.
		public virtual int GetEEPROM(byte moduleID, byte blockOffset, ref byte[] data)
		{
			AEBusCmdData comm = new AEBusCmdData(of.QUERY_EEPROM_DATA);

			comm.WriteByte(moduleID);
			comm.WriteByte(blockOffset);
			comm.WriteByte(3/*hard coded to 256-8*/);
			int result = Comm.Execute(comm, true);

			if (result != of.ERR_OK)
				return result;
			else
			{
				// A fresh array is made on every success, so a caller holding the old array does
				// not see it change.
				data = new byte[248];
				Array.Copy(comm.ReceivedData, data, 248);
			}
			return result;
		}

		public virtual int GetLoopControlMode(ref ushort mode)
		{
			AEBusCmdData comm = new AEBusCmdData(of.QUERY_LOOP_CONTROL);

			comm.WriteByte(of.QUERY_LOOP_CONTROL);

			int result = Comm.Execute(comm, true);

			if (result != of.ERR_OK)
				return result;

			mode = BitConverter.ToUInt16(comm.ReceivedData, 0);

			return result;
		}

		// This query carries no selector byte. The frequency is an unsigned 32-bit value at offset
		// 0, and it stays zero when the query fails.
		public virtual int GetPulseFrequency(out uint freq)
		{
			freq = 0;

			AEBusCmdData comm = new AEBusCmdData(of.QUERY_PULSE_FREQUENCY);

			int result = Comm.Execute(comm, true);

			if (result != of.ERR_OK)
				return result;

			freq = BitConverter.ToUInt32(comm.ReceivedData, 0);

			return result;
		}

		// Like GetPulseFrequency there is no selector, but the duty cycle is only 16 bits wide and
		// read with ToUInt16.
		public virtual int GetPulseDutyCycle(out ushort dutyCycle)
		{
			dutyCycle = 0;

			AEBusCmdData comm = new AEBusCmdData(of.QUERY_PULSE_DUTY_CYCLE);

			int result = Comm.Execute(comm, true);

			if (result != of.ERR_OK)
				return result;

			dutyCycle = BitConverter.ToUInt16(comm.ReceivedData, 0);

			return result;
		}

		// The firmware revision getters all send QUERY_FIRMWARE_REVISION, and a single byte picks
		// the component: 1 here, then 4 to 8 in the methods below. The whole reply, up to
		// ReceivedDataLength, is decoded with Encoding.Default, whose code page depends on the
		// runtime and platform. Trim then removes surrounding whitespace.
		public virtual int GetMotherboardFPGAFirmwareRevisionNumber(ref string revisionNum)
		{
			AEBusCmdData comm = new AEBusCmdData(of.QUERY_FIRMWARE_REVISION);

			comm.WriteByte((byte)1);

			int result = Comm.Execute(comm, true);

			if (result != of.ERR_OK)
				return result;

			revisionNum = Encoding.Default.GetString(comm.ReceivedData, 0, comm.ReceivedDataLength).Trim();

			return result;
		}

		// Selector 4 picks this component. The string is decoded and trimmed just as in the other
		// revision getters.
		public virtual int GetColdfireBootloaderRevisionNumber(ref string revisionNum)
		{
			AEBusCmdData comm = new AEBusCmdData(of.QUERY_FIRMWARE_REVISION);

			comm.WriteByte(4);

			int result = Comm.Execute(comm, true);

			if (result != of.ERR_OK)
				return result;

			revisionNum = Encoding.Default.GetString(comm.ReceivedData, 0, comm.ReceivedDataLength).Trim().Trim();

			return result;
		}

		// Selector 5 picks this component. On failure revisionNum keeps the caller's value.
		public virtual int GetColdfireFPGARevisionNumber(ref string revisionNum)
		{
			AEBusCmdData comm = new AEBusCmdData(of.QUERY_FIRMWARE_REVISION);

			comm.WriteByte(5);

			int result = Comm.Execute(comm, true);

			if (result != of.ERR_OK)
				return result;

			revisionNum = Encoding.Default.GetString(comm.ReceivedData, 0, comm.ReceivedDataLength).Trim();

			return result;
		}

		// Selector 6 picks the comm card application revision.
		public virtual int GetCommCardAppRevisionNumber(ref string revisionNum)
		{
			AEBusCmdData comm = new AEBusCmdData(of.QUERY_FIRMWARE_REVISION);

			comm.WriteByte(6);

			int result = Comm.Execute(comm, true);

			if (result != of.ERR_OK)
				return result;

			revisionNum = Encoding.Default.GetString(comm.ReceivedData, 0, comm.ReceivedDataLength).Trim();

			return result;
		}

		// Selector 7 picks the comm card bootloader revision.
		public virtual int GetCommCardBootloaderRevisionNumber(ref string revisionNum)
		{
			AEBusCmdData comm = new AEBusCmdData(of.QUERY_FIRMWARE_REVISION);

			comm.WriteByte(7);

			int result = Comm.Execute(comm, true);

			if (result != of.ERR_OK)
				return result;

			revisionNum = Encoding.Default.GetString(comm.ReceivedData, 0, comm.ReceivedDataLength).Trim();

			return result;
		}

		// Selector 8 picks the comm card FPGA revision.
		public virtual int GetCommCardFPGARevisionNumber(ref string revisionNum)
		{
			AEBusCmdData comm = new AEBusCmdData(of.QUERY_FIRMWARE_REVISION);

			comm.WriteByte(8);

			int result = Comm.Execute(comm, true);

			if (result != of.ERR_OK)
				return result;

			revisionNum = Encoding.Default.GetString(comm.ReceivedData, 0, comm.ReceivedDataLength).Trim();

			return result;
		}

		// The arc getters all send QUERY_ARC_CONFIGURATION_DATA with one ArcDataIndex byte. The
		// event counters, meaning per run, per second and cumulative, are read as UInt32. The
		// other arc settings are read as UInt16. Every output is zeroed first, so a failed query
		// reports 0.
		public virtual int GetArcEventsPerRun(out uint events)
		{
			events = 0;

			AEBusCmdData comm = new AEBusCmdData(of.QUERY_ARC_CONFIGURATION_DATA);

			comm.WriteByte((byte)ArcDataIndex.ArcEventsPerRun);

			int result = Comm.Execute(comm, true);

			if (result != of.ERR_OK)
				return result;

			events = BitConverter.ToUInt32(comm.ReceivedData, 0);

			return result;
		}

		// Same request as GetArcEventsPerRun apart from the ArcEventsPerSecond selector. It is
		// also a 32-bit counter.
		public virtual int GetArcEventsPerSecond(out uint events)
		{
			events = 0;

			AEBusCmdData comm = new AEBusCmdData(of.QUERY_ARC_CONFIGURATION_DATA);

			comm.WriteByte((byte)ArcDataIndex.ArcEventsPerSecond);

			int result = Comm.Execute(comm, true);

			if (result != of.ERR_OK)
				return result;

			events = BitConverter.ToUInt32(comm.ReceivedData, 0);

			return result;
		}

		// The suppression time is 16 bits wide, so only reply bytes 0 and 1 are read.
		public virtual int GetArcSuppressionTime(out ushort time)
		{
			time = 0;

			AEBusCmdData comm = new AEBusCmdData(of.QUERY_ARC_CONFIGURATION_DATA);

			comm.WriteByte((byte)ArcDataIndex.ArcSuppressionTime);

			int result = Comm.Execute(comm, true);

			if (result != of.ERR_OK)
				return result;

			time = BitConverter.ToUInt16(comm.ReceivedData, 0);

			return result;
		}

		// The detection mode is returned as a raw 16-bit code, with no mapping to an enum.
		public virtual int GetArcReflectedPowerDetectionMode(out ushort mode)
		{
			mode = 0;

			AEBusCmdData comm = new AEBusCmdData(of.QUERY_ARC_CONFIGURATION_DATA);

			comm.WriteByte((byte)ArcDataIndex.ArcReflectedPowerDetectionMode);

			int result = Comm.Execute(comm, true);

			if (result != of.ERR_OK)
				return result;

			mode = BitConverter.ToUInt16(comm.ReceivedData, 0);

			return result;
		}

		public virtual int GetArcExternalInputMode(out ushort mode)
		{
			mode = 0;

			AEBusCmdData comm = new AEBusCmdData(of.QUERY_ARC_CONFIGURATION_DATA);
			comm.WriteByte((byte)ArcDataIndex.ArcExternalInputMode);

			int result = Comm.Execute(comm, true);

			if (result != of.ERR_OK)
				return result;

			mode = BitConverter.ToUInt16(comm.ReceivedData, 0);

			return result;
		}

		// The latch state is read as a 16-bit value even though it is a state rather than a count.
		public virtual int GetArcRFPowerLatchState(out ushort state)
		{
			state = 0;

			AEBusCmdData comm = new AEBusCmdData(of.QUERY_ARC_CONFIGURATION_DATA);

			comm.WriteByte((byte)ArcDataIndex.ArcRFLatchState);

			int result = Comm.Execute(comm, true);

			if (result != of.ERR_OK)
				return result;

			state = BitConverter.ToUInt16(comm.ReceivedData, 0);

			return result;
		}

		public virtual int GetArcOutputSignalControl(out ushort mode)
		{
			mode = 0;

			AEBusCmdData comm = new AEBusCmdData(of.QUERY_ARC_CONFIGURATION_DATA);

			comm.WriteByte((byte)ArcDataIndex.ArcOutputSignalControl);

			int result = Comm.Execute(comm, true);

			if (result != of.ERR_OK)
				return result;

			mode = BitConverter.ToUInt16(comm.ReceivedData, 0);

			return result;
		}

		public virtual int GetArcInitialDelayTime(out ushort time)
		{
			time = 0;

			AEBusCmdData comm = new AEBusCmdData(of.QUERY_ARC_CONFIGURATION_DATA);

			comm.WriteByte((byte)ArcDataIndex.ArcInitialDelayTime);

			int result = Comm.Execute(comm, true);

			if (result != of.ERR_OK)
				return result;

			time = BitConverter.ToUInt16(comm.ReceivedData, 0);

			return result;
		}

		public virtual int GetArcSetpointDelayTime(out ushort time)
		{
			time = 0;

			AEBusCmdData comm = new AEBusCmdData(of.QUERY_ARC_CONFIGURATION_DATA);

			comm.WriteByte((byte)ArcDataIndex.ArcSetpointDelayTime);

			int result = Comm.Execute(comm, true);

			if (result != of.ERR_OK)
				return result;

			time = BitConverter.ToUInt16(comm.ReceivedData, 0);

			return result;
		}

		// The attempt count is read as UInt16, so its range is 0 to 65535.
		public virtual int GetArcNumberOfAttempts(out ushort attempts)
		{
			attempts = 0;

			AEBusCmdData comm = new AEBusCmdData(of.QUERY_ARC_CONFIGURATION_DATA);

			comm.WriteByte((byte)ArcDataIndex.ArcNumberOfAttempts);

			int result = Comm.Execute(comm, true);

			if (result != of.ERR_OK)
				return result;

			attempts = BitConverter.ToUInt16(comm.ReceivedData, 0);

			return result;
		}

		public virtual int GetArcReflectionCoefficientWindow(out ushort window)
		{
			window = 0;

			AEBusCmdData comm = new AEBusCmdData(of.QUERY_ARC_CONFIGURATION_DATA);

			comm.WriteByte((byte)ArcDataIndex.ArcReflectionCoefficientWindow);

			int result = Comm.Execute(comm, true);

			if (result != of.ERR_OK)
				return result;

			window = BitConverter.ToUInt16(comm.ReceivedData, 0);

			return result;
		}

		// Like the per-run and per-second counts, the cumulative arc count is 32 bits wide.
		public virtual int GetCumulativeArcEvents(out uint events)
		{
			events = 0;

			AEBusCmdData comm = new AEBusCmdData(of.QUERY_ARC_CONFIGURATION_DATA);

			comm.WriteByte((byte)ArcDataIndex.CumulativeArcEvents);

			int result = Comm.Execute(comm, true);

			if (result != of.ERR_OK)
				return result;

			events = BitConverter.ToUInt32(comm.ReceivedData, 0);

			return result;
		}

		public virtual int GetArcGammaDetectionMode(out ushort mode)
		{
			mode = 0;

			AEBusCmdData comm = new AEBusCmdData(of.QUERY_ARC_CONFIGURATION_DATA);

			comm.WriteByte((byte)ArcDataIndex.ArcGammaMode);

			int result = Comm.Execute(comm, true);

			if (result != of.ERR_OK)
				return result;

			mode = BitConverter.ToUInt16(comm.ReceivedData, 0);

			return result;
		}

		// The threshold is returned as a raw 16-bit value with no unit conversion.
		public virtual int GetArcReflectedPowerThreshold(out ushort threshold)
		{
			threshold = 0;

			AEBusCmdData comm = new AEBusCmdData(of.QUERY_ARC_CONFIGURATION_DATA);

			comm.WriteByte((byte)ArcDataIndex.ArcReflectedPowerThreshold);

			int result = Comm.Execute(comm, true);

			if (result != of.ERR_OK)
				return result;

			threshold = BitConverter.ToUInt16(comm.ReceivedData, 0);

			return result;
		}

		// The network getters send EST_QUERY_NETWORK_CONFIG with one EST_TCPAttributes byte. The
		// 4-byte array is made before Execute, so even on failure the caller gets a new all-zero
		// array in place of the one passed in. The address bytes are copied in the order received.
		public virtual int GetIPAddress(ref byte[] address)
		{
			AEBusCmdData comm = new AEBusCmdData(of.EST_QUERY_NETWORK_CONFIG);

			comm.WriteByte((byte)EST_TCPAttributes.IPAddress);
			address = new byte[4];

			int result = Comm.Execute(comm, true);

			if (result != of.ERR_OK)
				return result;

			Array.Copy(comm.ReceivedData, address, 4);

			return result;
		}

		// Same pattern as GetIPAddress, using the GatewayAddress selector. The first 4 reply bytes
		// are kept.
		public virtual int GetDefaultGateway(ref byte[] address)
		{
			AEBusCmdData comm = new AEBusCmdData(of.EST_QUERY_NETWORK_CONFIG);

			comm.WriteByte((byte)EST_TCPAttributes.GatewayAddress);
			address = new byte[4];

			int result = Comm.Execute(comm, true);

			if (result != of.ERR_OK)
				return result;

			Array.Copy(comm.ReceivedData, address, 4);

			return result;
		}

		// Same pattern as GetIPAddress. The SubnetMask selector returns 4 bytes.
		public virtual int GetSubnetMask(ref byte[] address)
		{
			AEBusCmdData comm = new AEBusCmdData(of.EST_QUERY_NETWORK_CONFIG);

			comm.WriteByte((byte)EST_TCPAttributes.SubnetMask);
			address = new byte[4];

			int result = Comm.Execute(comm, true);

			if (result != of.ERR_OK)
				return result;

			Array.Copy(comm.ReceivedData, address, 4);

			return result;
		}

		// A MAC address is 6 bytes, so the array and the copy length are 6 instead of 4.
		public virtual int GetMACID(ref byte[] macID)
		{
			AEBusCmdData comm = new AEBusCmdData(of.EST_QUERY_NETWORK_CONFIG);

			comm.WriteByte((byte)EST_TCPAttributes.MACID);
			macID = new byte[6];

			int result = Comm.Execute(comm, true);

			if (result != of.ERR_OK)
				return result;

			Array.Copy(comm.ReceivedData, macID, 6);

			return result;
		}

		// The whole PHY state comes from one status byte. Each flag is masked and compared with
		// its own mask value, so a flag reads true only when all of its mask bits are set.
		public virtual int GetPHYStatus(ref bool readFail, ref bool autoNegotiateFail, ref bool linkDown, ref bool remoteFault, ref ushort linkSpeed, ref bool fullDuplex)
		{
			AEBusCmdData comm = new AEBusCmdData(of.EST_QUERY_NETWORK_CONFIG);

			comm.WriteByte((byte)EST_TCPAttributes.PHYStatus);

			int result = Comm.Execute(comm, true);
			if (result != of.ERR_OK)
				return result;

			byte status = comm.ReceivedData[0];
			readFail = ((status & (byte)EST_PHYStatus.Read_Fail) == (byte)EST_PHYStatus.Read_Fail);
			autoNegotiateFail = ((status & (byte)EST_PHYStatus.Auto_Negotiate_Fail) == (byte)EST_PHYStatus.Auto_Negotiate_Fail);
			linkDown = ((status & (byte)EST_PHYStatus.Link_Down) == (byte)EST_PHYStatus.Link_Down);
			remoteFault = ((status & (byte)EST_PHYStatus.Remote_Fault) == (byte)EST_PHYStatus.Remote_Fault);

			// Masking keeps only the speed bits. For example, a status whose speed bits give 0x10
			// yields 100, and 0 yields 10. Any other value leaves linkSpeed as the caller passed
			// it.
			byte speed = (byte)(status & (byte)EST_PHYStatus.Link_Speed);
			if (speed == 0x10)
				linkSpeed = 100; //"100baseTX"
			else if (speed == 0)
				linkSpeed = 10; //"10baseT"

			fullDuplex = ((status & (byte)EST_PHYStatus.Full_Duplex) == (byte)EST_PHYStatus.Full_Duplex);

			return result;
		}

		// enabled is cleared before the query, so a failure reports false. BitConverter.ToBoolean
		// treats any nonzero first byte as true.
		public virtual int GetDHCPEnabled(ref bool enabled)
		{
			AEBusCmdData comm = new AEBusCmdData(of.EST_QUERY_NETWORK_CONFIG);

			comm.WriteByte((byte)EST_TCPAttributes.DHCP);

			enabled = false;

			int result = Comm.Execute(comm, true);
			if (result != of.ERR_OK)
				return result;

			enabled = BitConverter.ToBoolean(comm.ReceivedData, 0);

			return result;
		}

		// A cached text is returned with of.ERR_OK and no device traffic. On a miss the device is
		// queried, and only a successful reply is stored. Failures are not cached, so the next
		// call for the same code asks again.
		public virtual int GetFaultDescription(ushort faultCode, ref string faultDescription)
		{
			if (faultDescriptions.Keys.Contains(faultCode))
			{
				faultDescription = faultDescriptions[faultCode];
				return of.ERR_OK;
			}

			AEBusCmdData comm = new AEBusCmdData(of.EST_QUERY_NETWORK_CONFIG);
			// Descriptions are read through the network-config command, using a name-read inner
			// code and a name type before the 16-bit fault code.
			comm.WriteByte((byte)EST_NameTypes.Name_Read_Cmd_Inner_Code);
			comm.WriteByte((byte)EST_NameTypes.Name_Type_FaultDescription);
			comm.WriteUShort(faultCode);

			int result = Comm.Execute(comm, true);
			if (result != of.ERR_OK)
				return result;

			faultDescription = Encoding.Default.GetString(comm.ReceivedData, 0, comm.ReceivedDataLength).Trim();

			// The indexer adds the entry, or replaces it if one exists, so storing the same code
			// twice cannot throw.
			faultDescriptions[faultCode] = faultDescription;

			return result;
		}

		// Works like GetFaultDescription but with its own cache and name type. The same number can
		// therefore map to different fault and warning texts.
		public virtual int GetWarningDescription(ushort warningCode, ref string warningDescription)
		{
			if (warningDescriptions.Keys.Contains(warningCode))
			{
				warningDescription = warningDescriptions[warningCode];
				return of.ERR_OK;
			}

			AEBusCmdData comm = new AEBusCmdData(of.EST_QUERY_NETWORK_CONFIG);
			comm.WriteByte((byte)EST_NameTypes.Name_Read_Cmd_Inner_Code);
			comm.WriteByte((byte)EST_NameTypes.Name_Type_WarningDescription);
			comm.WriteUShort(warningCode);

			int result = Comm.Execute(comm, true);
			if (result != of.ERR_OK)
				return result;

			warningDescription = Encoding.Default.GetString(comm.ReceivedData, 0, comm.ReceivedDataLength).Trim();

			warningDescriptions[warningCode] = warningDescription;

			return result;
		}

		// The domain name is decoded from the whole reply with Encoding.Default and trimmed, the
		// same way as the revision strings.
		public virtual int GetDomainName(ref string domainName)
		{
			AEBusCmdData comm = new AEBusCmdData(of.EST_QUERY_NETWORK_CONFIG);

			comm.WriteByte((byte)EST_TCPAttributes.DomainName);

			int result = Comm.Execute(comm, true);
			if (result != of.ERR_OK)
				return result;

			domainName = Encoding.Default.GetString(comm.ReceivedData, 0, comm.ReceivedDataLength).Trim();

			return result;
		}

		// Like GetIPAddress, a new zeroed 4-byte array replaces the caller's array before the
		// query is run.
		public virtual int GetDNSIPAddress(ref byte[] address)
		{
			AEBusCmdData comm = new AEBusCmdData(of.EST_QUERY_NETWORK_CONFIG);

			comm.WriteByte((byte)EST_TCPAttributes.DNSIPAddress);
			address = new byte[4];

			int result = Comm.Execute(comm, true);

			if (result != of.ERR_OK)
				return result;

			Array.Copy(comm.ReceivedData, address, 4);

			return result;
		}

		// The DNS configuration is read as a raw 16-bit value at offset 0. It keeps the caller's
		// value on failure.
		public virtual int GetDNSConfiguration(ref ushort dnsConfig)
		{
			AEBusCmdData comm = new AEBusCmdData(of.EST_QUERY_NETWORK_CONFIG);

			comm.WriteByte((byte)EST_TCPAttributes.DNSConfig);

			int result = Comm.Execute(comm, true);

			if (result != of.ERR_OK)
				return result;

			dnsConfig = BitConverter.ToUInt16(comm.ReceivedData, 0);

			return result;
		}
	}
}
