using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Management;
using System.Threading;
using System.Xml.Serialization;
using System.Data;
using System.Text;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.EEPROM;
using VFP.Forms.Configuration.Limits;
using System.IO.Compression;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Info;
using VFP.Forms.Main;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.DMA;
using VFP.Forms.EasyButton;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Logging;
using VFP.Forms.DataLogging;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Technical.PIN;
using VFP.Forms.FastDAQ;

namespace VFP.Devices
{
	internal partial class Device_7434693_A00 : AEDevice, IPowerOnOff, IControlMode,
		ISetpointDualLevelPulsing, ISetpoint, IRegulationModeMultiLevelPulsing,
		IRegulationMode, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing,
		IExternalReadbackBias, IUnitInfo, IGeneratorReadings,
		IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing,
		IBasicViewStandard, IWatchdog, IPowerLimitsCorrectionCoeff,
		IPowerLimits, INetwork, IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
		IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing,
		IFrequencyBasic, IFrequencyBasicMemoryAndRampTime, IFrequencyBasicAndMemoryMode,
		ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode,
		IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain,
		IFrequencyTuningMode,
		IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersMultiLevelPulsing, IFrequencySkip,
		IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing,
		IContinuousSweep,
		IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
		IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds,
		IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsingSteadyStateThreshold,
		IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IPulsingMode,
		IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing,
		IPulsingOutput, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1,
		IPulsingRamp,
		IPulseWarningErrorThresholdPSyncBurst, IPulseWarningErrorThreshold, IPulseWarningFaultStatus,
		IMeasuredPulsingParametersPsyncBurstOutputDelays, IMeasuredPulsingParameters,
		IPulseWarningFaultStatusPsyncBurst,
		IPulseMeasurementDelaysFreqMode, IPulsingCapabilities, IPSyncExpectedParameters,
		IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseModulation, IPulseBoost,
		IPINReadOnly, IExtendedPINReadOnly, ISetPointRampingMultiLevelPulsing,
		IRampingMemoryConfigurationMode,
		IRampingMemoryMode, ISerialPort, IAutoStabilityExtendedMinusDAC,
		IAutoStability, IRecipe,
		IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, IIMDControl,
		IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, IRealTimeClock,
		IUserReadbackFilterConfig, IUserCardLowScale,
		IReflectedPowerTimer, ICexControl, IDeviceConfig, IUnlockedFaultLatchState,
		ISetpointConfigDualPulsingControl, IDualPulsingParamConsolidatedState0MaxOnTime,
		IReflectionCoefficient,
		ISyncTech, ILogging, ISmithChart, IMonitor,
		ICustomerInternalDataLogging, IStatisticsDisplay,
		IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers,
		IFastDAQ, IPINEdit, IExtendedPINEdit,
		ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider,
		IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl,
		IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV,
		IRegisterEditorDualPulsing,
		IUserCardBase, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC,
		IDeliveredPowerDAC,
		IOutputLatchData, IInputLatchData, IColdplateWaterThermistor, IRFControlThermistor,
		IAmbientControlThermistor,
		IPerformanceMonitorStatistics, IFanSpeed4SingleCommand, IFanOperation4, ILEDPanel,
		IDCVoltageOffsetCalibration,
		IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IMeasurementDelayTimeDualPulsing,
		IEEPROMDigitalSignature, IEEPROM, IConfigFile, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent,
		ICommunicationLogging, IDataLogging, IAutoRunDualPulsing, IAutoRun, IEasyButtonConfigFile,
		IEasyButton
	{
		#region Functions not in the EEPROM map

		#region PulsingParameters

		/// <summary>
		/// Sets the Duration of the Pulsing Ramps.
		/// </summary>
		/// <param name="time">The time.</param>
		/// <returns></returns>
		public virtual int SetPulsingRampTime(ushort time)
		{
			AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0x76));
			busCmd.SubCommand = 0x7E;
			busCmd.WriteUShort(time);
			return Comm.Execute(busCmd, true);
		}

		/// <summary>
		/// Sets the Pulse Frequency and Duty Cycle Parameters atomically (Tenths).
		/// </summary>
		/// <param name="frequency">The Pulse Frequency Parameter in Hz for type 1 and deciseconds for type 2.</param>
		/// <param name="duty">The Pulse Duty Paramater.</param>
		/// <returns></returns>
		public virtual int SetPulseFrequencyDutyCycleTenthsCombo(uint frequency, ushort duty)
		{
			AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0x76));
			busCmd.SubCommand = 0x7F;
			// Leading selector word 2 picks the combined frequency-and-duty form of sub-command
			// 0x7F; the frame is selector, then a 4-byte frequency, then a 2-byte duty, and the
			// device reads them in that order.
			busCmd.WriteUShort(2);
			busCmd.WriteUInt(frequency);
			busCmd.WriteUShort(duty);
			return Comm.Execute(busCmd, true);
		}
		
		/// <summary>
		/// Sets the expected period length or frequency of the pSync input signal.
		/// </summary>
		/// <param name="freq">The expected input frequency depending on the pSync input signal mode.</param>
		/// <returns></returns>
		public virtual int SetExpectedPsyncInFrequency(uint freq)
		{
			AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0x76));
			busCmd.SubCommand = 0x80;
			// Selector 0 targets the pSync period/frequency; SetExpectedPsyncInBurstFrequency
			// sends the same sub-command with selector 1 for the burst value, so these two methods
			// differ only in this word.
			busCmd.WriteUShort(0);
			busCmd.WriteUInt(freq);
			return Comm.Execute(busCmd, true);
		}

		/// <summary>
		/// Sets the expected Burst length or frequency of the pSync input signal.
		/// </summary>
		/// <param name="freq">The expected input frequency depending on the pSync input signal mode.
		///    </param>
		/// <returns></returns>
		public virtual int SetExpectedPsyncInBurstFrequency(uint freq)
		{
			AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0x76));
			busCmd.SubCommand = 0x80;
			// Selector 1 targets the burst value of sub-command 0x80; selector 0 is the plain
			// pSync frequency.
			busCmd.WriteUShort(1);
			busCmd.WriteUInt(freq);
			return Comm.Execute(busCmd, true);
		}
		
		/// <summary>
		/// Sets the expected duty cycle of the pSync input signal.
		/// </summary>
		/// <param name="dutyCycle">The expected duty cycle of the pSync signal.</param>
		/// <returns></returns>
		public virtual int SetExpectedPsyncInDutyCycle(ushort dutyCycle)
		{
			AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0x76));
			busCmd.SubCommand = 0x81;
			// Selector 0 targets the pSync duty cycle; selector 1 on the same sub-command targets
			// the burst duty cycle.
			busCmd.WriteUShort(0);
			busCmd.WriteUShort(dutyCycle);
			return Comm.Execute(busCmd, true);
		}

		/// <summary>
		/// Sets the expected Burst duty cycle of the pSync input signal.
		/// </summary>
		/// <param name="dutyCycle">The expected duty cycle of the pSync signal.</param>
		/// <returns></returns>
		public virtual int SetExpectedPsyncInBurstDutyCycle(ushort dutyCycle)
		{
			AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0x76));
			busCmd.SubCommand = 0x81;
			// Selector 1 targets the burst duty cycle of sub-command 0x81.
			busCmd.WriteUShort(1);
			busCmd.WriteUShort(dutyCycle);
			return Comm.Execute(busCmd, true);
		}

		#endregion // PulsingParameters

		/// <summary>
		/// Sets the reflection coefficient for the generator.
		/// </summary>
		/// <param name="gammaMagnitude">The reflection coefficient magnitude (0..1)</param>
		/// <param name="gammaAngle">The reflection coefficient angle in degrees (-180..180).</param>
		/// <returns></returns>
		public virtual int SetReflectionCoefficient(float gammaMagnitude, float gammaAngle)
		{
			// Both floats go out in the order magnitude then angle with no range check here, so
			// values outside 0..1 or -180..180 reach the device unchanged and it decides whether
			// to reject them.
			AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0x76));
			busCmd.SubCommand = 0x83;
			busCmd.WriteFloat(gammaMagnitude);
			busCmd.WriteFloat(gammaAngle);
			return Comm.Execute(busCmd, true);
		}

		/// <summary>
		/// Sets the Setpoint Tolerance.
		/// </summary>
		/// <param name="state">The state the tolerance applies to.</param>
		/// <param name="percent">The tolerance in percent.</param>
		/// <returns></returns>
		public virtual int SetSetpointTolerance(ushort state, ushort percent)
		{
			AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0x76));
			busCmd.SubCommand = 0x87;
			busCmd.WriteUShort(state);
			busCmd.WriteUShort(percent);
			return Comm.Execute(busCmd, true);
		}

		/// <summary>
		/// Sets the state-based Fast Ignition enable mode
		/// </summary>
		/// <param name="state">Ignition-state selection (0 for Ignition, 1 for Process)</param>
		/// <param name="mode">The Fast Ignition enable mode</param>
		/// <returns></returns>
		public virtual int SetStateFastIgnitionMode(int state, ushort mode)
		{
			AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0x76));
			busCmd.SubCommand = 0x88;
			// Any nonzero state is sent as 1, so callers can pass any Process value and only 0
			// selects Ignition; the wire value is always 0 or 1.
			if (state == 0)
			{
				busCmd.WriteUShort(0);
			}
			else
			{
				busCmd.WriteUShort(1);
			}
			busCmd.WriteUShort(mode);
			return Comm.Execute(busCmd, true);
		}

		/// <summary>
		/// Sets the continuous sweep enable
		/// </summary>
		/// <param name="enabled">Parameter of the command function, enables or disables continuous sweep</param>
		/// <returns></returns>
		public virtual int SetContinuousSweepEnabled(ushort enabled)
		{
			AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0x76));
			busCmd.SubCommand = 0x8A;
			busCmd.WriteUShort(enabled);
			return Comm.Execute(busCmd, true);
		}

		/// <summary>
		/// Sets the Sync Technology autodata functionality configuration. The autodata
		///                functionality allows the user to set only one Sync Technology Master IP address,
		///                and set further connected SyncTech Masters to the same value.
		/// </summary>
		/// <param name="enabled">State of the autdata functionality.</param>
		/// <returns></returns>
		public virtual int SetSyncTechAutoDataEnabled(bool enabled)
		{
			AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0x76));
			// Sub-command 0x12E is shared by the three SyncTech setters; the first word selects
			// the item: 1 = autodata enable, 2 = autodata address, 3 = cable termination.
			busCmd.SubCommand = 0x12E;
			busCmd.WriteUShort(1);
			// Convert.ToUInt16 on a bool gives 1 for true and 0 for false, which is the value the
			// device receives.
			busCmd.WriteUShort(Convert.ToUInt16(enabled));
			return Comm.Execute(busCmd, true);
		}

		/// <summary>
		/// Sets the ATNode sync tech autodata module address.
		/// </summary>
		/// <param name="address">The sync tech autodata address.</param>
		/// <returns></returns>
		public virtual int SetSyncTechAutoDataAddress(ushort address)
		{
			AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0x76));
			busCmd.SubCommand = 0x12E;
			// Selector 2 of sub-command 0x12E targets the autodata address.
			busCmd.WriteUShort(2);
			busCmd.WriteUShort(address);
			return Comm.Execute(busCmd, true);
		}

		/// <summary>
		/// Sets the termination resistors of the sync tech cable when the node is physically
		///                situated at the start or end of a C2C daisy chain configuration
		/// </summary>
		/// <param name="on">state of the cable termination </param>
		/// <returns></returns>
		public virtual int SetSyncTechCableTermination(bool on)
		{
			AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0x76));
			busCmd.SubCommand = 0x12E;
			// Selector 3 of sub-command 0x12E targets cable termination; the bool is sent as 1 or
			// 0.
			busCmd.WriteUShort(3);
			busCmd.WriteUShort(Convert.ToUInt16(on));
			return Comm.Execute(busCmd, true);
		}

		/// <summary>
		/// Clears any unlocked faults and warnings.
		/// </summary>
		/// <returns></returns>
		public virtual int ClearFaults()
		{
			// Command 0x77 carries no data bytes; the return code is the only outcome reported.
			AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0x77));
			return Comm.Execute(busCmd, true);
		}

		/// <summary>
		/// Resets all statistics. Note that installation date and time is NOT reset.
		/// </summary>
		/// <param name="index">An index of what type of statistics to reset.</param>
		/// <returns></returns>
		public virtual int ResetStatistics(ushort index)
		{
			AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0x7E));
			// The index is passed through unchecked; which statistics it selects is decided by the
			// device.
			busCmd.WriteUShort(index);
			return Comm.Execute(busCmd, true);
		}

		/// <summary>
		///  Reads the coldfire part number.
		/// </summary>
		/// <param name="firmwareNum"></param>
		/// <returns></returns>
		public virtual int GetColdFireBootloaderFirmwareNumber(ref string firmwareNum)
		{
			int result;

			AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0x82));
			// Command 0x82 reads an identification string; this byte selects which one, and every
			// reader below differs only in it: 0x03 here, 0x04 to 0x06 for the comm card, 0x0D to
			// 0x12 for front panel and configuration part numbers.
			busCmd.WriteByte(Convert.ToByte(0x03));
			result = Comm.Execute(busCmd, true);

			if (result != 0)
			{
				return result;
			}

			// The reply is decoded with the system's ANSI code page and trimmed. The ref string
			// keeps its previous value when the call fails, because of the early return above.
			firmwareNum = System.Text.Encoding.Default.GetString(busCmd.ReceivedData, 0, busCmd.ReceivedDataLength).Trim();

			return result;
		}

		/// <summary>
		///  Reads the comm card app firmware number.
		/// </summary>
		/// <param name="firmwareNum"></param>
		/// <returns></returns>
		public virtual int GetCommCardAppFirmwareNumber(ref string firmwareNum)
		{
			int result;

			AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0x82));
			busCmd.WriteByte(Convert.ToByte(0x04));
			result = Comm.Execute(busCmd, true);

			if (result != 0)
			{
				return result;
			}

			firmwareNum = System.Text.Encoding.Default.GetString(busCmd.ReceivedData, 0, busCmd.ReceivedDataLength).Trim();

			return result;
		}

		/// <summary>
		///  Reads the comm card boot firmware number.
		/// </summary>
		/// <param name="firmwareNum"></param>
		/// <returns></returns>
		public virtual int GetCommCardBootloaderFirmwareNumber(ref string firmwareNum)
		{
			int result;

			AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0x82));
			busCmd.WriteByte(Convert.ToByte(0x05));
			result = Comm.Execute(busCmd, true);

			if (result != 0)
			{
				return result;
			}

			firmwareNum = System.Text.Encoding.Default.GetString(busCmd.ReceivedData, 0, busCmd.ReceivedDataLength).Trim();

			return result;
		}

		/// <summary>
		///  Reads the comm card FPGA firmware number.
		/// </summary>
		/// <param name="firmwareNum"></param>
		/// <returns></returns>
		public virtual int GetCommCardFPGAFirmwareNumber(ref string firmwareNum)
		{
			int result;

			AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0x82));
			busCmd.WriteByte(Convert.ToByte(0x06));
			result = Comm.Execute(busCmd, true);

			if (result != 0)
			{
				return result;
			}

			firmwareNum = System.Text.Encoding.Default.GetString(busCmd.ReceivedData, 0, busCmd.ReceivedDataLength).Trim();

			return result;
		}

		/// <summary>
		///  Reads the front panel application part number.
		/// </summary>
		/// <param name="partNum"></param>
		/// <returns></returns>
		public virtual int GetFrontPanelApplicationPartNumber(ref string partNum)
		{
			int result;

			AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0x82));
			busCmd.WriteByte(Convert.ToByte(0x0D));
			result = Comm.Execute(busCmd, true);

			if (result != 0)
			{
				return result;
			}

			partNum = System.Text.Encoding.Default.GetString(busCmd.ReceivedData, 0, busCmd.ReceivedDataLength).Trim();

			return result;
		}

		/// <summary>
		///  Reads the front panel bootloader part number.
		/// </summary>
		/// <param name="partNum"></param>
		/// <returns></returns>
		public virtual int GetFrontPanelBootloaderPartNumber(ref string partNum)
		{
			int result;

			AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0x82));
			busCmd.WriteByte(Convert.ToByte(0x0E));
			result = Comm.Execute(busCmd, true);

			if (result != 0)
			{
				return result;
			}

			partNum = System.Text.Encoding.Default.GetString(busCmd.ReceivedData, 0, busCmd.ReceivedDataLength).Trim();

			return result;
		}

		/// <summary>
		///  Reads the configuration file 1 part number.
		/// </summary>
		/// <param name="partNum"></param>
		/// <returns></returns>
		public virtual int GetConfigFile1PartNumber(ref string partNum)
		{
			int result;

			AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0x82));
			busCmd.WriteByte(Convert.ToByte(0x0F));
			result = Comm.Execute(busCmd, true);

			if (result != 0)
			{
				return result;
			}

			partNum = System.Text.Encoding.Default.GetString(busCmd.ReceivedData, 0, busCmd.ReceivedDataLength).Trim();

			return result;
		}

		/// <summary>
		///  Reads the configuration file 2 part number.
		/// </summary>
		/// <param name="partNum"></param>
		/// <returns></returns>
		public virtual int GetConfigFile2PartNumber(ref string partNum)
		{
			int result;

			AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0x82));
			busCmd.WriteByte(Convert.ToByte(0x10));
			result = Comm.Execute(busCmd, true);

			if (result != 0)
			{
				return result;
			}

			partNum = System.Text.Encoding.Default.GetString(busCmd.ReceivedData, 0, busCmd.ReceivedDataLength).Trim();

			return result;
		}

		/// <summary>
		///  Reads the COM card configuration 1 part number.
		/// </summary>
		/// <param name="partNum"></param>
		/// <returns></returns>
		public virtual int GetComCardConfig1PartNum(ref string partNum)
		{
			int result;

			AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0x82));
			busCmd.WriteByte(Convert.ToByte(0x11));
			result = Comm.Execute(busCmd, true);

			if (result != 0)
			{
				return result;
			}

			partNum = System.Text.Encoding.Default.GetString(busCmd.ReceivedData, 0, busCmd.ReceivedDataLength).Trim();

			return result;
		}

		/// <summary>
		///  Reads the COM card configuration 2 part number.
		/// </summary>
		/// <param name="partNum"></param>
		/// <returns></returns>
		public virtual int GetComCardConfig2FirmwareNum(ref string partNum)
		{
			int result;

			AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0x82));
			busCmd.WriteByte(Convert.ToByte(0x12));
			result = Comm.Execute(busCmd, true);

			if (result != 0)
			{
				return result;
			}

			partNum = System.Text.Encoding.Default.GetString(busCmd.ReceivedData, 0, busCmd.ReceivedDataLength).Trim();

			return result;
		}

		/// <summary>
		/// Reads the CEX Phase Offset value.
		/// </summary>
		/// <param name="PhaseOffset"></param>
		/// <returns></returns>
		public virtual int GetCexPhaseOffset(ref ushort PhaseOffset)
		{
			int result;
			
			//subcommand 00
			AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0x84));
			// Sub-command 0 of command 0x84; the first two reply bytes are read as a little-endian
			// ushort.
			busCmd.WriteByte(0x00);
			result = Comm.Execute(busCmd, true);
			if (result != 0)
			{
				return result;
			}
			// BitConverter uses the host byte order, which is little-endian on the platforms .NET
			// Framework runs on, so the device reply is taken as little-endian.
			PhaseOffset = System.BitConverter.ToUInt16(busCmd.ReceivedData, 0);
			return result;
		}

		/// <summary>
		/// Reads the tuning timeout as a 32-bit value in micro-seconds. A zero value
		/// is returned when disabled.
		/// </summary>
		/// <param name="time"></param>
		/// <returns></returns>
		public virtual int GetTuningTimeout(ref uint time)
		{
			int result;
			
			//subcommand 00
			AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0x8A));
			// Sub-command 0 returns only the 4-byte timeout; sub-command 1 in
			// GetTuningTimeoutValues returns a longer record.
			busCmd.WriteByte(0x00);
			result = Comm.Execute(busCmd, true);
			if (result != 0)
			{
				return result;
			}
			time = System.BitConverter.ToUInt32(busCmd.ReceivedData, 0);
			return result;
		}

		/// <summary>
		/// Reads the tuning timeout as a 32-bit value in micro-seconds. A zero value
		/// is returned when disabled. It also reads the state, mode, and values of the gamma timeout.
		/// </summary>
		/// <param name="time">The tuning timeout as a 32-bit value in micro-seconds.</param>
		/// <param name="mode">The gamma timeout matching mode.
		/// 0: AbsoluteValue
		/// 1: Increments
		/// 2: Decrement
		/// 3: BothUpAndDown</param>
		/// <param name="state1Gamma">The Gamma interpretation for State1 mode.</param>
		/// <param name="state0Gamma"> The Gamma interpretation for State0 mode.</param>
		/// <returns></returns>
		public virtual int GetTuningTimeoutValues(ref uint time, ref ushort mode, ref ushort state1Gamma, ref ushort state0Gamma)
		{
			int result;
			
			//subcommand 01
			AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0x8A));
			busCmd.WriteByte(0x01);
			result = Comm.Execute(busCmd, true);
			if (result != 0)
			{
				return result;
			}
			// The reply layout is fixed at offsets 0, 4, 6 and 8: a uint time, then mode, state1
			// gamma and state0 gamma as ushorts, so at least 10 bytes are expected.
			time = System.BitConverter.ToUInt32(busCmd.ReceivedData, 0);
			mode = System.BitConverter.ToUInt16(busCmd.ReceivedData, 4);
			state1Gamma = System.BitConverter.ToUInt16(busCmd.ReceivedData, 6);
			state0Gamma = System.BitConverter.ToUInt16(busCmd.ReceivedData, 8);
			return result;
		}

		/// <summary>
		/// Reads the timer parameter for the host communications watchdog. A zero reply
		/// value indicates that the watchdog mechanism is disabled.Timer range is
		/// between 0 ms and 5000 ms resolution in milliseconds with a default value of
		/// 1000 ms. Max delay in the watchdog trigger is supported with 2 ms.
		/// </summary>
		/// <param name="timer">The parameters returns the timer in ms.</param>
		/// <returns></returns>
		public virtual int GetWatchdogTimer(out ushort timer)
		{
			int result;
			// The out parameter is set to 0 before the call so that it has a defined value when
			// the command fails.
			timer = 0;
			AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0x8B));
			busCmd.WriteByte(0x00);
			result = Comm.Execute(busCmd, true);
			if (result != 0)
			{
				return result;
			}
			timer = System.BitConverter.ToUInt16(busCmd.ReceivedData, 0);
			return result;
		}

		/// <summary>
		/// Gets the AEBus timeout in milliseconds that equals the timeout value of watchdog timer
		/// </summary>
		/// <param name="time"></param>
		/// <returns></returns>
		public virtual int GetAEBusTimeOut(out ushort time)
		{
			int result;
			time = 0;
			// No sub-command byte is written; this command takes an empty request.
			AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0x8C));

			result = Comm.Execute(busCmd, true);
			if (result != 0)
			{
				return result;
			}
			time = System.BitConverter.ToUInt16(busCmd.ReceivedData, 0);
			return result;
		}

		/// <summary>
		/// Reads the minimum tuning frequency as a 32-bit parameter, 
		/// in 10 Hz resolution. The default value is 13.5 MHz. 
		/// </summary>
		/// <param name="frequency"></param>
		/// <returns></returns>
		public virtual int GetMinimumTuningFrequency(ref uint frequency)
		{
			int result;
			
			// An empty request returns the single (non-state) value; the reply is in 10 Hz units,
			// for example 1350000 means 13.5 MHz.
			AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0x90));
			
			//reads the minimum tuning frequency
			result = Comm.Execute(busCmd, true);
			if (result != 0)
			{
				return result;
			}
			frequency = System.BitConverter.ToUInt32(busCmd.ReceivedData, 0);
			return result;
		}

		/// <summary>
		/// Reads the maximum tuning frequency as a 32-bit variable in 10 Hz resolution unit (100 KHz). 
		/// The default value is 15 MHz.
		///   Dual level pulsing: Reads the maximum tuning frequency. </summary>
		/// <value>The maximum tuning frequency.</value>
		/// <remarks>
		/// <para>Dual level pulsing: This is a static parameter. All three pulsing states must have frequencies 
		/// that are within the limits [Max and
		/// Min]. For example, if the Ignition frequency is parameterized 
		/// within the limits, but one of the Pulse frequencies is outside the limits, the Ignition frequency 
		/// will be applied, then the generator will fault when the Pulse frequency is applied.</para>
		/// </remarks>
		/// <param name="frequency"></param>
		/// <returns></returns>
		public virtual int GetMaximumTuningFrequency(ref uint frequency)
		{
			int result;
			
			// The reply is in 10 Hz units, for example 1500000 means 15 MHz.
			AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0x91));
			
			//reads the maximum tuning frequency
			result = Comm.Execute(busCmd, true);
			if (result != 0)
			{
				return result;
			}
			frequency = System.BitConverter.ToUInt32(busCmd.ReceivedData, 0);
			return result;
		}

		/// <summary>
		/// Reads the tuning start frequency as a 32-bit variable in 10 Hz resolution.
		/// </summary>
		/// <param name="frequency"></param>
		/// <returns></returns>
		public virtual int GetTuningStartFrequency(ref uint frequency)
		{
			int result;
			
			AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0x92));
			
			//reads the tuning start frequency
			result = Comm.Execute(busCmd, true);
			if (result != 0)
			{
				return result;
			}
			frequency = System.BitConverter.ToUInt32(busCmd.ReceivedData, 0);
			return result;
		}

		/// <summary>
		/// Dual level pulsing: Reads the tuning start frequency as a 32-bit variable in 10 Hz resolution for all three pulsing states.
		/// </summary>
		/// <param name="state">The state of the generator (pulse, ignition, process).</param>
		/// <param name="frequency">The frequency.</param>
		/// <returns></returns>
		public virtual int GetTuningStartFrequency(int state, ref uint frequency)
		{
			int result;
			
			AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0x92));
			
			// The caller's state is mapped to a wire selector: 0 becomes 2 and 1 becomes 1. Any
			// other state sends no selector byte, which is the same empty request as the overload
			// without a state.
			if (state == 0)
			{
				busCmd.WriteByte(2);
			}
			else if (state == 1)
			{
				busCmd.WriteByte(1);
			}
			
			//reads the tuning start frequency
			result = Comm.Execute(busCmd, true);
			if (result != 0)
			{
				return result;
			}
			frequency = System.BitConverter.ToUInt32(busCmd.ReceivedData, 0);
			return result;
		}

		/// <summary>
		/// Reads the frequency mode parameter.
		/// Modes:
		/// 0: 'Fixed' mode
		/// 1: 'Auto' mode (at startup \ restart )
		/// 2: 'AutoMemory' mode (on recover from power-off )  modes.
		/// </summary>
		/// <param name="mode">The mode.</param>
		/// <returns></returns>
		public virtual int GetFrequencyMode(ref ushort mode )
		{
			int result;
			
			AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0x94));
			// Selector 0 is the same value the per-state overload sends for states other than 0
			// and 1.
			busCmd.WriteByte(Convert.ToByte(0));
			// reads the RF Frequency mode parameter
			result = Comm.Execute(busCmd, true);
			if (result != 0)
			{
				return result;
			}
			mode = System.BitConverter.ToUInt16(busCmd.ReceivedData, 0);
			return result;
		}

		/// <summary>
		/// Dual level pulsing: Reads the frequency mode parameter in ignition, process, and pulse states. 
		/// Modes:
		/// 0: 'Fixed' mode
		/// 1: 'Auto' mode (at startup \ restart )
		/// 2: 'AutoMemory' mode (on recover from power-off ) 
		///  modes.
		/// </summary>
		/// <param name="state">The state (process, ignition, pulse).</param>
		/// <param name="mode">The mode.</param>
		/// <returns></returns>
		public virtual int GetFrequencyMode(int state, ref ushort mode)
		{
		    int result;
		    
			AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0x94));
			
			// The mapping is state 0 to selector 2, state 1 to selector 1, and anything else to 0.
			// It is not the identity, so callers must pass the logical state, not the wire value.
			if (state == 0)
			{
				busCmd.WriteByte(2);
			}
			else if (state == 1)
			{
				busCmd.WriteByte(1);
			}
			else
			{
				busCmd.WriteByte(0);
			}
			
			// reads the RF Frequency mode parameter
			result = Comm.Execute(busCmd, true);
			if (result != 0)
			{
				return result;
			}
			mode = System.BitConverter.ToUInt16(busCmd.ReceivedData, 0);
			return result;
		}

		/// <summary>
		/// Reads the parameters controlling the behavior of the frequency ramp on RF turn-on and frequency changes.
		/// </summary>
		/// <param name="mode">0 = disabled, 1 = enabled</param>
		/// <param name="up">frequency ramp time (microsec) when ramping up </param>
		/// <param name="down">frequency ramp time (microsec) when ramping down</param>
		/// <returns></returns>
		public virtual int GetRampParameters(out ushort mode, out ushort up, out ushort down)
		{
			int result;
			// The outputs are zeroed before the call so that they are defined on failure.
			mode = 0;
			up = 0;
			down = 0;

			AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0x97));

			result = Comm.Execute(busCmd, true);
			if (result != 0)
			{
				return result;
			}
			mode = System.BitConverter.ToUInt16(busCmd.ReceivedData, 0);
			up = System.BitConverter.ToUInt16(busCmd.ReceivedData, 2);
			down = System.BitConverter.ToUInt16(busCmd.ReceivedData, 4);
			return result;
		}

		/// <summary>
		/// Dual level pulsing: Reads the parameters controlling the behavior of the frequency ramp on RF turn-on and frequency changes for the three states (process, ignition, and pulse).
		/// </summary>
		/// <param name="state">The state (process, ignition, pulse).</param>
		/// <param name="mode">0 = disabled, 1 = enabled</param>
		/// <param name="up">frequency ramp time (microsec) when ramping up</param>
		/// <param name="down">frequency ramp time (microsec) when ramping down</param>
		/// <returns></returns>
		public virtual int GetRampParameters(int state, out ushort mode, out ushort up, out ushort down)
		{
			int result;
			mode = 0;
			up = 0;
			down = 0;

			AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0x97));

			// This overload sends a 2-byte selector: 4 for state 0 and 1 for any other state. The
			// reply echoes a word first, so the values start at offset 2, unlike the plain
			// overload, which reads from offset 0.
			if (state == 0)
			{ busCmd.WriteUShort(4); }
			else { busCmd.WriteUShort(1); }

			result = Comm.Execute(busCmd, true);
			if (result != 0)
			{
				return result;
			}
			// The fields sit at offsets 2, 4 and 6, which requires at least 8 reply bytes.
			mode = System.BitConverter.ToUInt16(busCmd.ReceivedData, 2);
			up = System.BitConverter.ToUInt16(busCmd.ReceivedData, 4);
			down = System.BitConverter.ToUInt16(busCmd.ReceivedData, 6);
			return result;
		}

		/// <summary>
		/// Reads the ramping memory mode parameter.
		/// Modes:
		/// 0: Disabled
		/// 1: Enabled (restore from memory at startup or fault)
		/// 2: Enabled (restore from memory at startup only)
		/// </summary>
		/// <param name="mode">The mode.</param>
		/// <returns></returns>
		public virtual int GetRampMemoryMode(out ushort mode)
		{
			int result;
			mode = 0;

			AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0x97));
			// Selector 2 on command 0x97 returns the ramp memory mode; the value sits at offset 2
			// after a leading word.
			busCmd.WriteUShort(2);

			result = Comm.Execute(busCmd, true);
			if (result != 0)
			{
				return result;
			}

			mode = System.BitConverter.ToUInt16(busCmd.ReceivedData, 2);
			return result;
		}

		/// <summary>
		/// Reads the ramping configuration mode parameter.
		/// Modes:
		/// 0: Once per Recipe Step
		/// 1: On every Power/Time sample
		/// </summary>
		/// <param name="mode">The mode.</param>
		/// <returns></returns>
		public virtual int GetRampingConfigurationMode(out ushort mode)
		{
			int result;
			mode = 0;

			AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0x97));
			// Selector 5 on command 0x97 returns the ramping configuration mode, again at offset
			// 2.
			busCmd.WriteUShort(5);

			result = Comm.Execute(busCmd, true);
			if (result != 0)
			{
				return result;
			}

			mode = System.BitConverter.ToUInt16(busCmd.ReceivedData, 2);
			return result;
		}

		/// <summary>
		/// Reads the retuning threshold system parameter. Gamma threshold in
		/// percentage (1% ~ 10%) for re-tuning. Note that the measurement should
		/// compensate of cable lengths between the RF source and the load
		/// </summary>
		/// <param name="threshold">The threshold.</param>
		/// <returns></returns>
		public virtual int GetRetuningThreshold(ref uint threshold)
		{
			int result;
			AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0x9E));
			//reads the retuning threshold
			result = Comm.Execute(busCmd, true);
			if (result != 0)
			{
				return result;
			}
			threshold = System.BitConverter.ToUInt32(busCmd.ReceivedData, 0);
			return result;
		}

		/// <summary>
		/// Dual level pluslng: Reads the retuning threshold system parameter.
		///   Gammaa threshold in percentage (1% ~ 10%) for re-tunning. Note that the measurement should 
		///   compensate of cable lengths between the RF source and the load </summary>
		/// <param name="state">The state (process, ignition, pulse).</param>
		/// <param name="threshold">The threshold.</param>
		/// <returns></returns>
		public virtual int GetRetuningThreshold(int state, ref uint threshold)
		{
		    int result;

		    AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0x9E));
			
			// State 0 maps to selector 2, state 1 to 1, and any other state to 3. This is the only
			// per-state reader here that uses 3 as its default.
			if (state == 0)
			{
				busCmd.WriteByte(2);
			}
			else if (state == 1)
			{
				busCmd.WriteByte(1);
			}
			else
			{
				busCmd.WriteByte(3);
			}
			
			//reads the retuning threshold
			result = Comm.Execute(busCmd, true);
			if (result != 0)
			{
				return result;
			}
			threshold = System.BitConverter.ToUInt32(busCmd.ReceivedData, 0);
			return result;
		}

		/// <summary>
		/// Reads the freqency tuning window time parameters. Units are in us. reset = 100 us.
		/// </summary>
		/// <param name="time">The freqency tuning window time parameters.</param>
		/// <returns></returns>
		public virtual int GetTuneTime(ref uint time)
		{
		    int result;

		    AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0x9F));
			//reads the tuning window time
			result = Comm.Execute(busCmd, true);
			if (result != 0)
			{
				return result;
			}
			time = System.BitConverter.ToUInt32(busCmd.ReceivedData, 0);
			return result;
		}
		
		/// <summary>
		/// Gets the freqency tuning window time parameters for all three states. Units are in us. reset = 100 us.
		/// </summary>
		/// <param name="state">The state (process, ignition, pulse).</param>
		/// <param name="time">The freqency tuning window time parameters.</param>
		/// <returns></returns>
		public virtual int GetTuneTime(int state, ref uint time)
		{
		    int result;

		    AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0x9F));

			// Unlike the other per-state readers, the state is cast straight to the selector byte
			// with no remapping, so values above 255 are truncated.
			busCmd.WriteByte((byte)state);
			
			//reads the tuning window time
			result = Comm.Execute(busCmd, true);
			if (result != 0)
			{
				return result;
			}
			time = System.BitConverter.ToUInt32(busCmd.ReceivedData, 0);
			return result;
		}

		/// <summary>
		/// Reads the freqency tuning delay time parameter. Units are in us. reset = 0 us.
		/// </summary>
		/// <param name="delay">The freqency tuning delay time parameter.</param>
		/// <returns></returns>
		public virtual int GetTuneDelay(ref uint delay)
		{
		    int result;

		    AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0xA0));
			
			//reads the tuning delay
			result = Comm.Execute(busCmd, true);
			if (result != 0)
			{
				return result;
			}
			delay = System.BitConverter.ToUInt32(busCmd.ReceivedData, 0);

			return result;
		}
		
		/// <summary>
		/// Gets the freqency tuning delay time parameter for all three states. Units are in us. reset = 0 us.
		/// </summary>
		/// <param name="state">The state (process, ignition, pulse).</param>
		/// <param name="delay">The freqency tuning delay time parameter.</param>
		/// <returns></returns>
		public virtual int GetTuneDelay(int state, ref uint delay)
		{
		    int result;

		    AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0xA0));
			
			// State 0 maps to 2 and state 1 to 1. Other states send no selector, which matches the
			// plain GetTuneDelay request.
			if (state == 0)
			{
				busCmd.WriteByte(2);
			}
			else if (state == 1)
			{
				busCmd.WriteByte(1);
			}
			
			//reads the tuning delay
			result = Comm.Execute(busCmd, true);
			if (result != 0)
			{
				return result;
			}
			delay = System.BitConverter.ToUInt32(busCmd.ReceivedData, 0);
			return result;
		}

		/// <summary>
		/// Reads the RF frequency in fixed mode.
		/// </summary>
		/// <param name="frequency">The frequency.</param>
		/// <returns></returns>
		public virtual int GetFixedFrequency(ref uint frequency)
		{
		    int result;

		    AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0xA1));
			
			// reads the current actual frequency if in fixed mode
			result = Comm.Execute(busCmd, true);
			if (result != 0)
			{
				return result;
			}
			frequency = System.BitConverter.ToUInt32(busCmd.ReceivedData, 0);
			return result;
		}
		
		/// <summary>
		/// Gets the RF frequency in fixed mode for all three states
		/// </summary>
		/// <param name="state">The state (process, ignition, pulse).</param>
		/// <param name="frequency">The frequency.</param>
		/// <returns></returns>
		public virtual int GetFixedFrequency(int state, ref uint frequency)
		{
		    int result;

		    AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0xA1));
			
			// Fixed-frequency selectors are 6 for state 0, 4 for state 1 and 0 otherwise.
			// Selectors 2 and 3 on the same command are the max and min frequency reads below.
			if (state == 0)
			{
				busCmd.WriteByte(6);
			}
			else if (state == 1)
			{
				busCmd.WriteByte(4);
			}
			else
			{
				busCmd.WriteByte(0);
			}
			
			// reads the current actual frequency if in fixed mode
			result = Comm.Execute(busCmd, true);
			if (result != 0)
			{
				return result;
			}
			frequency = System.BitConverter.ToUInt32(busCmd.ReceivedData, 0);
			return result;
		}
		
		/// <summary>
		/// Gets the max RF frequency.
		/// </summary>
		/// <param name="frequency">The frequency.</param>
		/// <returns></returns>
		public virtual int GetMaxFrequency(ref uint frequency)
		{
		    int result;

		    AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0xA1));
			// Selector 2 on command 0xA1 returns the maximum RF frequency.
			busCmd.WriteByte(2);
			
			result = Comm.Execute(busCmd, true);
			if (result != 0)
			{
				return result;
			}
			frequency = System.BitConverter.ToUInt32(busCmd.ReceivedData, 0);
			
			return result;
		}
		
		/// <summary>
		/// Gets the min RF frequency.
		/// </summary>
		/// <param name="frequency">The frequency.</param>
		/// <returns></returns>
		public virtual int GetMinFrequency(ref uint frequency)
		{
		    int result;

		    AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0xA1));
			// Selector 3 on command 0xA1 returns the minimum RF frequency.
			busCmd.WriteByte(3);
			
			result = Comm.Execute(busCmd, true);
			if (result != 0)
			{
				return result;
			}
			frequency = System.BitConverter.ToUInt32(busCmd.ReceivedData, 0);
			
			return result;
		}

		/// <summary>
		/// Gets the status of enables and warnings (illegal or incomplete parameterization).
		/// </summary>
		/// <param name="processStatus">Returns the process status flags.</param>
		/// <returns></returns>
		public virtual int GetProcessStatus(out byte[] processStatus)
		{
			int result;
			// A 4-byte array is allocated before the call, so callers get zeros, not null, when
			// the command fails.
			processStatus = new Byte[4];
			AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData(Convert.ToByte(0xA2));
			
			result = Comm.Execute(busCmd, true);
			if (result != 0)
			{
				return result;
			}
			// Only the first 4 status bytes are copied; any longer reply is ignored, and a shorter
			// ReceivedData array makes Array.Copy throw.
			Array.Copy(busCmd.ReceivedData, processStatus, 4);
			return result;
		}

		#endregion

	}
}
