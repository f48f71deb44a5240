/*
 * These methods read recipe, EEPROM, pulsing, firmware revision, arc and network settings from the
 * generator, one bus transaction per call. Each builds an AEBusCmdData for a command number,
 * writes any selector bytes, and runs it through base.Comm.Execute with waitForResponse set. A
 * nonzero result is returned at once: ref outputs keep the caller's value, while out outputs and
 * GetIPAddress's address keep the defaults set before the call. On zero the method decodes fixed
 * offsets of ReceivedData with BitConverter, which uses the host's byte order, or decodes the
 * whole reply as text. The methods share no state beyond base.Comm, so they can be called in any
 * order.
 */
using AECommLibrary;
using System;
using System.Text;
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.AutoStability;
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
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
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
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;

namespace VFP.Devices
{
	internal partial class Device_7434762_A00 : AEDevice, IPowerOnOff, IControlMode, ISetpointDualLevelPulsing, ISetpoint, IRegulationModeMultiLevelPulsing, IRegulationMode, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, IWatchdog, IPowerLimitsCorrectionCoeff, IPowerLimits, INetwork, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, IFrequencyBasicMemoryAndRampTime, IFrequencyBasicAndMemoryMode, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IContinuousSweep, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsingSteadyStateThresholdFast, IModelBasedMultiLevelPulsingSteadyStateThreshold, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1, IPulsingRamp, IPulseWarningErrorThresholdPSyncBurst, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2, IMeasuredPulsingParameters, IPulseWarningFaultStatusPsyncBurst, IPulseMeasurementDelaysFreqMode, IPulsingCapabilities, IPSyncExpectedParameters, IPowerEdgeRampingDualPulsingOffState, IFrequencyEdgeRampingDualPulsing, IPulseModulation, IPulseBoost, IDriveStateDetermination, ISplitCW, ISetpointStateSyncing, IAdjustedDriveStart, IHoldFrequencyState1, IPINReadOnly, IExtendedPINReadOnly, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, ISerialPort, IAutoStabilityExtendedMinusDAC, IAutoStability, IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, IIMDControl, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, IArcConfigurationCustomExtendedBeforeFault, IArcConfigurationCustomExtended, IArcConfigurationCustom, IArcStatusCumulativeBeforeFault, IArcStatusCumulativeOnly, IRealTimeClock, IUserReadbackFilterConfig, IUserCardLowScale, IReflectedPowerTimer, ICexControl, IDeviceConfig, IUnlockedFaultLatchState, ISetpointConfigDualPulsingControl, IStateControlMethodOverride, IDualPulsingParamConsolidatedState0MaxOnTime, IReflectionCoefficient, ISyncTech, ILogging, ISmithChart, IMonitor, ICustomerInternalDataLogging, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IStatisticsDisplayPulseSync, IStatisticsPulseSyncAveragingMaxTime, IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ, IPINEdit, IExtendedPINEdit, ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditorDualPulsing, IUserCardBase, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IOutputLatchData, IInputLatchData, IThermistorResistanceCorrection, IThermistorDeltaTemperature, IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter, IThermistorDCRFColdplateHeatedAmbientCombiner, IAirFlowCFM, IPerformanceMonitorStatistics, IFanSpeed4SingleCommand, IFanOperation4, ILEDPanel, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IMeasurementDelayTimeDualPulsing, IEEPROMDigitalSignature, IEEPROM, IConfigFile, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, IDataLogging, IAutoRunDualPulsing, IAutoRun, IEasyButtonConfigFile, IEasyButton
	{
		// Reads one recipe step's frequency with command 188. The request bytes go in this order:
		// recipe, a state selector, step, then a fixed 6. On success the first four reply bytes
		// are decoded as a signed 32-bit value.
		public virtual int GetRecipeStepFrequency(byte recipe, byte step, int state, ref int frequency)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(188);
			aEBusCmdData.WriteByte(recipe);
			// Only state 0 sends selector 2. Any other value, such as 1 or -3, sends selector 1,
			// so the state is reduced to a two-way choice before it reaches the device.
			if (state == 0)
			{
				aEBusCmdData.WriteByte(2);
			}
			else
			{
				aEBusCmdData.WriteByte(1);
			}
			aEBusCmdData.WriteByte(step);
			aEBusCmdData.WriteByte(6);
			// On a nonzero status, frequency keeps whatever the caller passed in because it is a
			// ref parameter.
			int num = base.Comm.Execute(aEBusCmdData, waitForResponse: true);
			if (num != 0)
			{
				return num;
			}
			// BitConverter reads bytes 0 to 3 in host order. A reply of 10 27 00 00 gives 10000 on
			// a little-endian host.
			frequency = BitConverter.ToInt32(aEBusCmdData.ReceivedData, 0);
			return num;
		}

		// Sends command 189 with selector 1 and unpacks a five-byte status reply. The out values
		// are zeroed first, so a failed call leaves every one of them at 0.
		public virtual int GetRecipeStatus(out byte activeRecipe, out ushort recipeIteration, out byte recipeStep, out byte statusFlags)
		{
			activeRecipe = 0;
			recipeIteration = 0;
			recipeStep = 0;
			statusFlags = 0;
			AEBusCmdData aEBusCmdData = new AEBusCmdData(189);
			aEBusCmdData.WriteByte(1);
			int num = base.Comm.Execute(aEBusCmdData, waitForResponse: true);
			if (num != 0)
			{
				return num;
			}
			// Reply layout: byte 0 is the active recipe, bytes 1 and 2 are the iteration, byte 3
			// is the step and byte 4 is the flags. For example, 03 0A 00 05 01 gives recipe 3,
			// iteration 10 on a little-endian host, step 5 and flags 1.
			activeRecipe = aEBusCmdData.ReceivedData[0];
			recipeIteration = BitConverter.ToUInt16(aEBusCmdData.ReceivedData, 1);
			recipeStep = aEBusCmdData.ReceivedData[3];
			statusFlags = aEBusCmdData.ReceivedData[4];
			return num;
		}

		// Sends the same request as GetRecipeStatus, command 189 with selector 1, but keeps only
		// reply byte 0. Because activeRecipe is ref, a failure leaves the caller's value unchanged
		// rather than zeroing it.
		public virtual int GetActiveRecipe(ref byte activeRecipe)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(189);
			aEBusCmdData.WriteByte(1);
			int num = base.Comm.Execute(aEBusCmdData, waitForResponse: true);
			if (num != 0)
			{
				return num;
			}
			activeRecipe = aEBusCmdData.ReceivedData[0];
			return num;
		}

		// Reads one EEPROM block with command 190, sending moduleID, blockOffset and a fixed 3. On
		// success, data is replaced by a new 248-byte array holding the first 248 reply bytes. On
		// failure, data is not touched.
		public virtual int GetEEPROM(byte moduleID, byte blockOffset, ref byte[] data)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(190);
			aEBusCmdData.WriteByte(moduleID);
			aEBusCmdData.WriteByte(blockOffset);
			aEBusCmdData.WriteByte(3);
			int num = base.Comm.Execute(aEBusCmdData, waitForResponse: true);
			if (num != 0)
			{
				return num;
			}
			// A new array is created, so any array the caller passed in is left as it was and is
			// no longer referenced through data.
			data = new byte[248];
			// Array.Copy throws ArgumentException if ReceivedData holds fewer than 248 bytes. A
			// short reply therefore surfaces as an exception, not as a status code.
			Array.Copy(aEBusCmdData.ReceivedData, 0, data, 0, 248);
			return num;
		}

		// Command 192 is sent with 192 also as its single payload byte. The reply's first two
		// bytes become mode.
		public virtual int GetLoopControlMode(ref ushort mode)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(192);
			aEBusCmdData.WriteByte(192);
			int num = base.Comm.Execute(aEBusCmdData, waitForResponse: true);
			if (num != 0)
			{
				return num;
			}
			// On failure, mode keeps the caller's value because it is ref.
			mode = BitConverter.ToUInt16(aEBusCmdData.ReceivedData, 0);
			return num;
		}

		// Command 193 is sent with no payload. Compare GetPulseFrequencyTenths, which sends the
		// same command with payload byte 1. Both decode an unsigned 32-bit value from reply offset
		// 0.
		public virtual int GetPulseFrequency(out uint freq)
		{
			freq = 0u;
			AEBusCmdData aeBusCmdData = new AEBusCmdData(193);
			int num = base.Comm.Execute(aeBusCmdData, waitForResponse: true);
			if (num != 0)
			{
				return num;
			}
			freq = BitConverter.ToUInt32(aeBusCmdData.ReceivedData, 0);
			return num;
		}

		// Differs from GetPulseFrequency only by the payload byte 1. The reply is decoded the same
		// way, and any scaling of the value is left to the caller.
		public virtual int GetPulseFrequencyTenths(out uint frequency)
		{
			frequency = 0u;
			AEBusCmdData aEBusCmdData = new AEBusCmdData(193);
			aEBusCmdData.WriteByte(1);
			int num = base.Comm.Execute(aEBusCmdData, waitForResponse: true);
			if (num != 0)
			{
				return num;
			}
			frequency = BitConverter.ToUInt32(aEBusCmdData.ReceivedData, 0);
			return num;
		}

		// Command 196 is sent with no payload. The result is an unsigned 16-bit value from reply
		// bytes 0 and 1, and dutyCycle stays 0 on failure.
		public virtual int GetPulseDutyCycle(out ushort dutyCycle)
		{
			dutyCycle = 0;
			AEBusCmdData aeBusCmdData = new AEBusCmdData(196);
			int num = base.Comm.Execute(aeBusCmdData, waitForResponse: true);
			if (num != 0)
			{
				return num;
			}
			dutyCycle = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 0);
			return num;
		}

		// Same as GetPulseDutyCycle but with payload byte 1. Callers choose between the two by
		// which reading they need, since the decode is identical.
		public virtual int GetPulseDutyCycleTenths(out ushort dutyCycle)
		{
			dutyCycle = 0;
			AEBusCmdData aEBusCmdData = new AEBusCmdData(196);
			aEBusCmdData.WriteByte(1);
			int num = base.Comm.Execute(aEBusCmdData, waitForResponse: true);
			if (num != 0)
			{
				return num;
			}
			dutyCycle = BitConverter.ToUInt16(aEBusCmdData.ReceivedData, 0);
			return num;
		}

		// Command 198 returns a revision string, and the payload byte chooses which component.
		// This family uses selector 1 here and 4, 5, 6, 7, 8, 13, 14, 15, 16, 17 and 18 in the
		// methods below.
		public virtual int GetMotherboardFPGAFirmwareRevisionNumber(ref string revisionNum)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(198);
			aEBusCmdData.WriteByte(1);
			int num = base.Comm.Execute(aEBusCmdData, waitForResponse: true);
			if (num != 0)
			{
				return num;
			}
			// Exactly ReceivedDataLength bytes are decoded with Encoding.Default, which is the
			// system ANSI code page on .NET Framework and UTF-8 on .NET Core. Trim removes only
			// leading and trailing white space, so a reply padded with other characters keeps
			// them.
			revisionNum = Encoding.Default.GetString(aEBusCmdData.ReceivedData, 0, aEBusCmdData.ReceivedDataLength).Trim();
			return num;
		}

		// Selector 4 of command 198. The text is decoded and trimmed as in
		// GetMotherboardFPGAFirmwareRevisionNumber.
		public virtual int GetColdfireBootloaderRevisionNumber(ref string revisionNum)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(198);
			aEBusCmdData.WriteByte(4);
			int num = base.Comm.Execute(aEBusCmdData, waitForResponse: true);
			if (num != 0)
			{
				return num;
			}
			revisionNum = Encoding.Default.GetString(aEBusCmdData.ReceivedData, 0, aEBusCmdData.ReceivedDataLength).Trim().Trim();
			return num;
		}

		// Selector 5 of command 198. On failure, revisionNum keeps the caller's string.
		public virtual int GetColdfireFPGARevisionNumber(ref string revisionNum)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(198);
			aEBusCmdData.WriteByte(5);
			int num = base.Comm.Execute(aEBusCmdData, waitForResponse: true);
			if (num != 0)
			{
				return num;
			}
			revisionNum = Encoding.Default.GetString(aEBusCmdData.ReceivedData, 0, aEBusCmdData.ReceivedDataLength).Trim();
			return num;
		}

		// Selector 6 of command 198, with the same decoding as the other revision getters.
		public virtual int GetCommCardAppRevisionNumber(ref string revisionNum)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(198);
			aEBusCmdData.WriteByte(6);
			int num = base.Comm.Execute(aEBusCmdData, waitForResponse: true);
			if (num != 0)
			{
				return num;
			}
			revisionNum = Encoding.Default.GetString(aEBusCmdData.ReceivedData, 0, aEBusCmdData.ReceivedDataLength).Trim();
			return num;
		}

		// Selector 7 of command 198.
		public virtual int GetCommCardBootloaderRevisionNumber(ref string revisionNum)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(198);
			aEBusCmdData.WriteByte(7);
			int num = base.Comm.Execute(aEBusCmdData, waitForResponse: true);
			if (num != 0)
			{
				return num;
			}
			revisionNum = Encoding.Default.GetString(aEBusCmdData.ReceivedData, 0, aEBusCmdData.ReceivedDataLength).Trim();
			return num;
		}

		// Selector 8 of command 198.
		public virtual int GetCommCardFPGARevisionNumber(ref string revisionNum)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(198);
			aEBusCmdData.WriteByte(8);
			int num = base.Comm.Execute(aEBusCmdData, waitForResponse: true);
			if (num != 0)
			{
				return num;
			}
			revisionNum = Encoding.Default.GetString(aEBusCmdData.ReceivedData, 0, aEBusCmdData.ReceivedDataLength).Trim();
			return num;
		}

		// Selector 13 of command 198.
		public virtual int GetFrontPanelApplicationRevisionNumber(ref string revisionNum)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(198);
			aEBusCmdData.WriteByte(13);
			int num = base.Comm.Execute(aEBusCmdData, waitForResponse: true);
			if (num != 0)
			{
				return num;
			}
			revisionNum = Encoding.Default.GetString(aEBusCmdData.ReceivedData, 0, aEBusCmdData.ReceivedDataLength).Trim();
			return num;
		}

		// Selector 14 of command 198.
		public virtual int GetFrontPanelBootloaderRevisionNumber(ref string revisionNum)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(198);
			aEBusCmdData.WriteByte(14);
			int num = base.Comm.Execute(aEBusCmdData, waitForResponse: true);
			if (num != 0)
			{
				return num;
			}
			revisionNum = Encoding.Default.GetString(aEBusCmdData.ReceivedData, 0, aEBusCmdData.ReceivedDataLength).Trim();
			return num;
		}

		// Selector 15 of command 198. GetConfigFile2RevisionNumber differs only by using 16.
		public virtual int GetConfigFile1RevisionNumber(ref string revisionNum)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(198);
			aEBusCmdData.WriteByte(15);
			int num = base.Comm.Execute(aEBusCmdData, waitForResponse: true);
			if (num != 0)
			{
				return num;
			}
			revisionNum = Encoding.Default.GetString(aEBusCmdData.ReceivedData, 0, aEBusCmdData.ReceivedDataLength).Trim();
			return num;
		}

		// Selector 16 of command 198.
		public virtual int GetConfigFile2RevisionNumber(ref string revisionNum)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(198);
			aEBusCmdData.WriteByte(16);
			int num = base.Comm.Execute(aEBusCmdData, waitForResponse: true);
			if (num != 0)
			{
				return num;
			}
			revisionNum = Encoding.Default.GetString(aEBusCmdData.ReceivedData, 0, aEBusCmdData.ReceivedDataLength).Trim();
			return num;
		}

		// Selector 17 of command 198. GetComCardConfig2RevisionNum uses 18.
		public virtual int GetComCardConfig1RevisionNum(ref string revisionNum)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(198);
			aEBusCmdData.WriteByte(17);
			int num = base.Comm.Execute(aEBusCmdData, waitForResponse: true);
			if (num != 0)
			{
				return num;
			}
			revisionNum = Encoding.Default.GetString(aEBusCmdData.ReceivedData, 0, aEBusCmdData.ReceivedDataLength).Trim();
			return num;
		}

		// Selector 18 of command 198.
		public virtual int GetComCardConfig2RevisionNum(ref string revisionNum)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(198);
			aEBusCmdData.WriteByte(18);
			int num = base.Comm.Execute(aEBusCmdData, waitForResponse: true);
			if (num != 0)
			{
				return num;
			}
			revisionNum = Encoding.Default.GetString(aEBusCmdData.ReceivedData, 0, aEBusCmdData.ReceivedDataLength).Trim();
			return num;
		}

		// Command 199 reads arc settings and counters chosen by one payload byte. Selectors 1, 2,
		// 12 and 23 are decoded as unsigned 32-bit values; every other selector in this file is
		// decoded as unsigned 16-bit. This method uses selector 1.
		public virtual int GetArcEventsPerRun(out uint events)
		{
			events = 0u;
			AEBusCmdData aeBusCmdData = new AEBusCmdData(199);
			aeBusCmdData.WriteByte(1);
			int num = base.Comm.Execute(aeBusCmdData, waitForResponse: true);
			if (num != 0)
			{
				return num;
			}
			// Only the first four reply bytes are read. Any further bytes are ignored.
			events = BitConverter.ToUInt32(aeBusCmdData.ReceivedData, 0);
			return num;
		}

		// Selector 2, a 32-bit counter. events is zeroed first, so a failed call reads as 0, which
		// is indistinguishable from a real zero without checking the status.
		public virtual int GetArcEventsPerSecond(out uint events)
		{
			events = 0u;
			AEBusCmdData aeBusCmdData = new AEBusCmdData(199);
			aeBusCmdData.WriteByte(2);
			int num = base.Comm.Execute(aeBusCmdData, waitForResponse: true);
			if (num != 0)
			{
				return num;
			}
			events = BitConverter.ToUInt32(aeBusCmdData.ReceivedData, 0);
			return num;
		}

		// Selector 3, decoded from reply bytes 0 and 1.
		public virtual int GetArcSuppressionTime(out ushort time)
		{
			time = 0;
			AEBusCmdData aeBusCmdData = new AEBusCmdData(199);
			aeBusCmdData.WriteByte(3);
			int num = base.Comm.Execute(aeBusCmdData, waitForResponse: true);
			if (num != 0)
			{
				return num;
			}
			time = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 0);
			return num;
		}

		// Selector 4. The mode is returned as the raw 16-bit value, with no mapping to named modes
		// here.
		public virtual int GetArcReflectedPowerDetectionMode(out ushort mode)
		{
			mode = 0;
			AEBusCmdData aeBusCmdData = new AEBusCmdData(199);
			aeBusCmdData.WriteByte(4);
			int num = base.Comm.Execute(aeBusCmdData, waitForResponse: true);
			if (num != 0)
			{
				return num;
			}
			mode = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 0);
			return num;
		}

		// Selector 5, a raw 16-bit mode.
		public virtual int GetArcExternalInputMode(out ushort mode)
		{
			mode = 0;
			AEBusCmdData aEBusCmdData = new AEBusCmdData(199);
			aEBusCmdData.WriteByte(5);
			int num = base.Comm.Execute(aEBusCmdData, waitForResponse: true);
			if (num != 0)
			{
				return num;
			}
			mode = BitConverter.ToUInt16(aEBusCmdData.ReceivedData, 0);
			return num;
		}

		// Selector 6, a raw 16-bit state.
		public virtual int GetArcRFPowerLatchState(out ushort state)
		{
			state = 0;
			AEBusCmdData aeBusCmdData = new AEBusCmdData(199);
			aeBusCmdData.WriteByte(6);
			int num = base.Comm.Execute(aeBusCmdData, waitForResponse: true);
			if (num != 0)
			{
				return num;
			}
			state = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 0);
			return num;
		}

		// Selector 7, a raw 16-bit mode.
		public virtual int GetArcOutputSignalControl(out ushort mode)
		{
			mode = 0;
			AEBusCmdData aEBusCmdData = new AEBusCmdData(199);
			aEBusCmdData.WriteByte(7);
			int num = base.Comm.Execute(aEBusCmdData, waitForResponse: true);
			if (num != 0)
			{
				return num;
			}
			mode = BitConverter.ToUInt16(aEBusCmdData.ReceivedData, 0);
			return num;
		}

		// Selector 8. The time is returned in the device's own units without conversion.
		public virtual int GetArcInitialDelayTime(out ushort time)
		{
			time = 0;
			AEBusCmdData aeBusCmdData = new AEBusCmdData(199);
			aeBusCmdData.WriteByte(8);
			int num = base.Comm.Execute(aeBusCmdData, waitForResponse: true);
			if (num != 0)
			{
				return num;
			}
			time = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 0);
			return num;
		}

		// Selector 9, a 16-bit time.
		public virtual int GetArcSetpointDelayTime(out ushort time)
		{
			time = 0;
			AEBusCmdData aEBusCmdData = new AEBusCmdData(199);
			aEBusCmdData.WriteByte(9);
			int num = base.Comm.Execute(aEBusCmdData, waitForResponse: true);
			if (num != 0)
			{
				return num;
			}
			time = BitConverter.ToUInt16(aEBusCmdData.ReceivedData, 0);
			return num;
		}

		// Selector 10, a 16-bit count.
		public virtual int GetArcNumberOfAttempts(out ushort attempts)
		{
			attempts = 0;
			AEBusCmdData aEBusCmdData = new AEBusCmdData(199);
			aEBusCmdData.WriteByte(10);
			int num = base.Comm.Execute(aEBusCmdData, waitForResponse: true);
			if (num != 0)
			{
				return num;
			}
			attempts = BitConverter.ToUInt16(aEBusCmdData.ReceivedData, 0);
			return num;
		}

		// Selector 11, a 16-bit window value.
		public virtual int GetArcReflectionCoefficientWindow(out ushort window)
		{
			window = 0;
			AEBusCmdData aeBusCmdData = new AEBusCmdData(199);
			aeBusCmdData.WriteByte(11);
			int num = base.Comm.Execute(aeBusCmdData, waitForResponse: true);
			if (num != 0)
			{
				return num;
			}
			window = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 0);
			return num;
		}

		// Selector 12 is one of the four 32-bit reads in this command family, so bytes 0 to 3 are
		// used.
		public virtual int GetCumulativeArcEvents(out uint events)
		{
			events = 0u;
			AEBusCmdData aeBusCmdData = new AEBusCmdData(199);
			aeBusCmdData.WriteByte(12);
			int num = base.Comm.Execute(aeBusCmdData, waitForResponse: true);
			if (num != 0)
			{
				return num;
			}
			events = BitConverter.ToUInt32(aeBusCmdData.ReceivedData, 0);
			return num;
		}

		// Selector 13, a raw 16-bit mode.
		public virtual int GetArcGammaDetectionMode(out ushort mode)
		{
			mode = 0;
			AEBusCmdData aEBusCmdData = new AEBusCmdData(199);
			aEBusCmdData.WriteByte(13);
			int num = base.Comm.Execute(aEBusCmdData, waitForResponse: true);
			if (num != 0)
			{
				return num;
			}
			mode = BitConverter.ToUInt16(aEBusCmdData.ReceivedData, 0);
			return num;
		}

		// Selector 14, a 16-bit threshold. Its companion delay is read separately with selector
		// 15, so the pair comes from two transactions and can change between calls.
		public virtual int GetArcReflectedPowerThreshold(out ushort threshold)
		{
			threshold = 0;
			AEBusCmdData aEBusCmdData = new AEBusCmdData(199);
			aEBusCmdData.WriteByte(14);
			int num = base.Comm.Execute(aEBusCmdData, waitForResponse: true);
			if (num != 0)
			{
				return num;
			}
			threshold = BitConverter.ToUInt16(aEBusCmdData.ReceivedData, 0);
			return num;
		}

		// Selector 15, a 16-bit delay.
		public virtual int GetArcReflectedThresholdDelay(out ushort delay)
		{
			delay = 0;
			AEBusCmdData aEBusCmdData = new AEBusCmdData(199);
			aEBusCmdData.WriteByte(15);
			int num = base.Comm.Execute(aEBusCmdData, waitForResponse: true);
			if (num != 0)
			{
				return num;
			}
			delay = BitConverter.ToUInt16(aEBusCmdData.ReceivedData, 0);
			return num;
		}

		// Selector 17, the low-threshold counterpart of selector 14. Its delay is selector 18.
		public virtual int GetArcLowReflectedPowerThreshold(out ushort threshold)
		{
			threshold = 0;
			AEBusCmdData aEBusCmdData = new AEBusCmdData(199);
			aEBusCmdData.WriteByte(17);
			int num = base.Comm.Execute(aEBusCmdData, waitForResponse: true);
			if (num != 0)
			{
				return num;
			}
			threshold = BitConverter.ToUInt16(aEBusCmdData.ReceivedData, 0);
			return num;
		}

		// Selector 18, a 16-bit delay.
		public virtual int GetArcLowReflectedThresholdDelay(out ushort delay)
		{
			delay = 0;
			AEBusCmdData aeBusCmdData = new AEBusCmdData(199);
			aeBusCmdData.WriteByte(18);
			int num = base.Comm.Execute(aeBusCmdData, waitForResponse: true);
			if (num != 0)
			{
				return num;
			}
			delay = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 0);
			return num;
		}

		// Selector 19, a 16-bit setpoint.
		public virtual int GetArcSuppressionSetpoint(out ushort setpoint)
		{
			setpoint = 0;
			AEBusCmdData aEBusCmdData = new AEBusCmdData(199);
			aEBusCmdData.WriteByte(19);
			int num = base.Comm.Execute(aEBusCmdData, waitForResponse: true);
			if (num != 0)
			{
				return num;
			}
			setpoint = BitConverter.ToUInt16(aEBusCmdData.ReceivedData, 0);
			return num;
		}

		// Selector 20, a 16-bit time.
		public virtual int GetArcSuppressionDwellTime(out ushort time)
		{
			time = 0;
			AEBusCmdData aeBusCmdData = new AEBusCmdData(199);
			aeBusCmdData.WriteByte(20);
			int num = base.Comm.Execute(aeBusCmdData, waitForResponse: true);
			if (num != 0)
			{
				return num;
			}
			time = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 0);
			return num;
		}

		// Selector 21, a 16-bit time.
		public virtual int GetArcSuppressionRampTime(out ushort time)
		{
			time = 0;
			AEBusCmdData aeBusCmdData = new AEBusCmdData(199);
			aeBusCmdData.WriteByte(21);
			int num = base.Comm.Execute(aeBusCmdData, waitForResponse: true);
			if (num != 0)
			{
				return num;
			}
			time = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 0);
			return num;
		}

		// Selector 22, a 16-bit count. Unlike most getters here this method is not virtual, so a
		// derived class cannot override it.
		public int GetMaxAllowedArcsBeforeFaulting(out ushort count)
		{
			count = 0;
			AEBusCmdData aEBusCmdData = new AEBusCmdData(199);
			aEBusCmdData.WriteByte(22);
			int num = base.Comm.Execute(aEBusCmdData, waitForResponse: true);
			if (num != 0)
			{
				return num;
			}
			count = BitConverter.ToUInt16(aEBusCmdData.ReceivedData, 0);
			return num;
		}

		// Selector 23, a 32-bit value. Like GetMaxAllowedArcsBeforeFaulting it is not virtual.
		public int GetArcEventsBeforeFaulting(out uint eventsBeforeFaulting)
		{
			eventsBeforeFaulting = 0u;
			AEBusCmdData aEBusCmdData = new AEBusCmdData(199);
			aEBusCmdData.WriteByte(23);
			int num = base.Comm.Execute(aEBusCmdData, waitForResponse: true);
			if (num != 0)
			{
				return num;
			}
			eventsBeforeFaulting = BitConverter.ToUInt32(aEBusCmdData.ReceivedData, 0);
			return num;
		}

		// Command 204 with payload byte 0 returns four address bytes, which are copied in reply
		// order.
		public virtual int GetIPAddress(ref byte[] address)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(204);
			aEBusCmdData.WriteByte(0);
			// The array is allocated before Execute runs. A failed call therefore still replaces
			// the caller's array with four zero bytes rather than leaving it unchanged.
			address = new byte[4];
			int num = base.Comm.Execute(aEBusCmdData, waitForResponse: true);
			if (num != 0)
			{
				return num;
			}
			// Bytes are copied as received with no byte-order change, so reply byte 0 becomes
			// address[0].
			Array.Copy(aEBusCmdData.ReceivedData, 0, address, 0, 4);
			return num;
		}
	}
}
