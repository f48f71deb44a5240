/*
 * Reads and writes generator settings over the device bus, one request per call. Each method
 * builds an AEBusCmdData with a command number, may append a selector byte or ushort that picks a
 * sub-item or pulsing state, and passes it to Comm.Execute. A nonzero result is returned at once
 * without decoding, so ref outputs keep the caller's value and out outputs keep the zero or empty
 * value set at the start. On a zero result the reply in ReceivedData is decoded: text with
 * Encoding.Default and trimmed, numbers with BitConverter at fixed byte offsets in host byte
 * order. Besides Comm, the only member state touched is MaxPower, which GetUserPowerLimit updates
 * on success.
 */
using System.IO.Ports;
using System;
using System.Threading;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.DataLogging;
using AECommLibrary;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using System.Windows.Forms;
using System.Data;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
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
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.SweepLog;
using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.ResetStatistics;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;


namespace VFP.Devices
{
	partial class Device_7434715_A00 : AEDevice,

		/*Main*/
		IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing,
		IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode,
		ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias,
		IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings,
		IBasicViewDualPulsing, IBasicViewStandard,

		/*Configuration*/
		ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode,
		IPowerLimitsCorrectionCoeff, IPowerLimits,
		ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode,
		IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IExtendedPINReadOnly,
		IArcConfiguration, IArcConfigurationCustom, IArcStatus, ICexControl,

		IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing,
		ISlaveDualPulsing,
		IPulsingOutput, IPulsingRamp, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1,
		IPulseMeasurementDelays, IPulsingCapabilities,
		IMeasuredPulsingParametersPsyncBurstOutputDelays, IMeasuredPulsingParameters,
		IPulseWarningErrorThreshold, IPulseWarningFaultStatus,
		IPowerEdgeRampingDualPulsingOffState, IFrequencyEdgeRampingDualPulsing,

		IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
		IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
		IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds,
		IFastIgnitionTuning, IFastIgnition,
		IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
		IFrequencyBasicAndMemoryModeMultiLevelPulsing,
		IFrequencyBasicMultiLevelPulsing, IFrequencyBasic,
		ITuningParametersDualLevelPulsing,

		IGammaThresholdMultiLevelPulsing, IIgnitionMode,

		IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain,

		IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode,

		IFrequencyTuningMaskTimeMultiLevelPulsing,

		ISweepParametersGammaAvgMask,


		IConfigurableIgnitionMultiLevelPulsing,
		IContinuousSweep,
		IModelBasedMultiLevelPulsing,
		IModelBasedMultiLevelPulsingAE,

		IUserReadbackFilterConfig,
		IUserCardLowScale,

		IDualPulsingParamConsolidatedState0MaxOnTime,

		ISetpointChangeMaskTime,

		IUnlockedFaultLatchState,

		IIMDControl,

		IDeviceConfig,

		ISyncTech,

		/*SmithChart*/
		ISmithChart,

		/*Logging*/
		ILogging,

		/*Monitor*/
		IMonitor,

		/*Statistics*/
		IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionTimeWindow,
		IStatisticsParametersDualPulsingTimeWindow,

		/*FastDAQ*/
		IFastDAQ,

		/*Technical*/
		IPINEdit, IExtendedPINEdit, 
		ILoopOperation, IDACSlider,
		IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, 
		IMeasurementData, IMeasurementCorrectionFactors, 
		IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
		IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor, 
		IRegisterEditorDualPulsing, IDCSectionFPGA, 
		IMaskedFaultsNVSetState, IMaskedFaultsNV,
		IPerformanceMonitorStatistics,
		IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow,
		ILEDPanel,
		IACLine3Phase, IDCVoltageCurrent, IBuckLEM,
		IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
		IDCFaultLog,
		IMeasurementDelayTimeDualPulsing,

		/*EEPROM*/
		IEEPROMDigitalSignature, IEEPROM,

		/*Others*/
		ITuningLogDualPulsing, ITuningLog,
		ISweepLog,
		IResetStatistics,
		IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging,
		IConfigFile,
		IEasyButtonConfigFile, IEasyButton,
		IAutoRunDualPulsing, IAutoRun
	{
		#region Configuration
		// SyncTech settings share command 0x76 with subcommand 0x012E, and the first ushort picks
		// the item: 1 for auto-data enable here, 2 for auto-data address and 3 for cable
		// termination. The second ushort carries the value; Convert.ToUInt16 turns true into 1 and
		// false into 0. The return value is Comm.Execute's code, and nothing is read back.
		public virtual int SetSyncTechAutoDataEnabled(bool enabled)
		{
			AEBusCmdData pAEBusRxTxData = new AEBusCmdData(0x76);

			pAEBusRxTxData.SubCommand = 0x012E; //302
			pAEBusRxTxData.WriteUShort(1);
			pAEBusRxTxData.WriteUShort(Convert.ToUInt16(enabled));

			return Comm.Execute(pAEBusRxTxData, true);
		}		
		// Item 2 of the 0x012E group; the address goes out unchanged as the second ushort, with no
		// range check here.
		public virtual int SetSyncTechAutoDataAddress(ushort address)
		{
			AEBusCmdData pAEBusRxTxData = new AEBusCmdData(0x76);

			pAEBusRxTxData.SubCommand = 0x012E; //302
			pAEBusRxTxData.WriteUShort(2);
			pAEBusRxTxData.WriteUShort(address);

			return Comm.Execute(pAEBusRxTxData, true);
		}		
		// Item 3 of the 0x012E group; the bool is sent as 1 for on and 0 for off.
		public virtual int SetSyncTechCableTermination(bool on)
		{
			AEBusCmdData aEBusRxTxData = new AEBusCmdData(0x76);

			aEBusRxTxData.SubCommand = 0x012E; //302
			aEBusRxTxData.WriteUShort(3);
			aEBusRxTxData.WriteUShort(Convert.ToUInt16(on));

			return Comm.Execute(aEBusRxTxData, true);
		}

		// Command 0x77 with no payload; the result code is the only feedback the caller gets.
		public virtual int ClearFaults()
		{
			AEBusCmdData pAEBusRxTxData = new AEBusCmdData(0x77);

			return Comm.Execute(pAEBusRxTxData, true);
		}

		// Command 126 with the index as a single ushort. The index is not checked here, so the
		// device alone decides which values it accepts.
		public virtual int ResetStatistics(ushort index)
		{
			AEBusCmdData pAEBusRxData = new AEBusCmdData(126);
			pAEBusRxData.WriteUShort(index);

			return Comm.Execute(pAEBusRxData, true);
		}

		// Command 129 with selector byte 0. Only ReceivedDataLength bytes are decoded, so stale
		// bytes past the reply in the buffer are ignored. Trim then strips leading and trailing
		// whitespace, so a reply of "  5kW " gives "5kW".
		public override int GetPowerSupplySize(ref string powerSize)
		{
			AEBusCmdData pAEBusRxTxData = new AEBusCmdData(129);
			pAEBusRxTxData.WriteByte(0);

			int ret = Comm.Execute(pAEBusRxTxData, true);
			if (ret != 0)
			{
				return ret;
			}

			powerSize = System.Text.Encoding.Default.GetString(pAEBusRxTxData.ReceivedData, 0, pAEBusRxTxData.ReceivedDataLength).Trim();

			return ret;
		}

		// Command 130 returns an identification string chosen by the selector byte. The methods
		// below differ only in that byte: 3 to 10 and 13 to 18 are used in this group. Each one
		// decodes and trims the reply the same way, and leaves the ref string untouched on
		// failure.
		public virtual int GetColdFireBootloaderFirmwareNumber(ref string firmwareNum)
		{
			AEBusCmdData pAEBusRxTxData = new AEBusCmdData(130);
			pAEBusRxTxData.WriteByte(3);

			int ret = Comm.Execute(pAEBusRxTxData, true);

			if (ret != 0)
			{
				return ret;
			}

			// The string is built from exactly ReceivedDataLength bytes, so a zero-length reply
			// yields an empty string rather than an error.
			firmwareNum = System.Text.Encoding.Default.GetString(pAEBusRxTxData.ReceivedData, 0, pAEBusRxTxData.ReceivedDataLength).Trim();

			return ret;
		}

		// Selector 4 of command 130; same decode path as the bootloader query above.
		public virtual int GetCommCardAppFirmwareNumber(ref string firmwareNum)
		{
			AEBusCmdData pAEBusRxTxData = new AEBusCmdData(130);
			pAEBusRxTxData.WriteByte(4);

			int ret = Comm.Execute(pAEBusRxTxData, true);

			if (ret != 0)
			{
				return ret;
			}

			firmwareNum = System.Text.Encoding.Default.GetString(pAEBusRxTxData.ReceivedData, 0, pAEBusRxTxData.ReceivedDataLength).Trim();

			return ret;
		}

		// Selector 5 of command 130.
		public virtual int GetCommCardBootloaderFirmwareNumber(ref string firmwareNum)
		{
			AEBusCmdData pAEBusRxTxData = new AEBusCmdData(130);
			pAEBusRxTxData.WriteByte(5);

			int ret = Comm.Execute(pAEBusRxTxData, true);

			if (ret != 0)
			{
				return ret;
			}

			firmwareNum = System.Text.Encoding.Default.GetString(pAEBusRxTxData.ReceivedData, 0, pAEBusRxTxData.ReceivedDataLength).Trim();

			return ret;
		}

		// Selector 6 of command 130.
		public virtual int GetCommCardFPGAFirmwareNumber(ref string firmwareNum)
		{
			AEBusCmdData pAEBusRxTxData = new AEBusCmdData(130);
			pAEBusRxTxData.WriteByte(6);

			int ret = Comm.Execute(pAEBusRxTxData, true);

			if (ret != 0)
			{
				return ret;
			}

			firmwareNum = System.Text.Encoding.Default.GetString(pAEBusRxTxData.ReceivedData, 0, pAEBusRxTxData.ReceivedDataLength).Trim();

			return ret;
		}

		// Selector 7 of command 130; the output is named partNum, but decoding is the same as for
		// the firmware strings.
		public virtual int GetDCControlMainFPGAPartNumber(ref string partNum)
		{
			AEBusCmdData pAEBusRxTxData = new AEBusCmdData(130);
			pAEBusRxTxData.WriteByte(7);

			int ret = Comm.Execute(pAEBusRxTxData, true);

			if (ret != 0)
			{
				return ret;
			}

			partNum = System.Text.Encoding.Default.GetString(pAEBusRxTxData.ReceivedData, 0, pAEBusRxTxData.ReceivedDataLength).Trim();

			return ret;
		}

		// Selector 8 of command 130.
		public virtual int GetDCControlBoostFPGAPartNumber(ref string partNum)
		{
			AEBusCmdData pAEBusRxTxData = new AEBusCmdData(130);
			pAEBusRxTxData.WriteByte(8);

			int ret = Comm.Execute(pAEBusRxTxData, true);

			if (ret != 0)
			{
				return ret;
			}

			partNum = System.Text.Encoding.Default.GetString(pAEBusRxTxData.ReceivedData, 0, pAEBusRxTxData.ReceivedDataLength).Trim();

			return ret;
		}

		// Selector 9 of command 130.
		public virtual int GetDCControlBuckFPGAPartNumber(ref string partNum)
		{
			AEBusCmdData pAEBusRxTxData = new AEBusCmdData(130);
			pAEBusRxTxData.WriteByte(9);

			int ret = Comm.Execute(pAEBusRxTxData, true);

			if (ret != 0)
			{
				return ret;
			}

			partNum = System.Text.Encoding.Default.GetString(pAEBusRxTxData.ReceivedData, 0, pAEBusRxTxData.ReceivedDataLength).Trim();

			return ret;
		}

		// Selector 10 of command 130.
		public virtual int GetRFControlFPGAPartNumber(ref string partNum)
		{
			AEBusCmdData pAEBusRxTxData = new AEBusCmdData(130);
			pAEBusRxTxData.WriteByte(10);

			int ret = Comm.Execute(pAEBusRxTxData, true);

			if (ret != 0)
			{
				return ret;
			}

			partNum = System.Text.Encoding.Default.GetString(pAEBusRxTxData.ReceivedData, 0, pAEBusRxTxData.ReceivedDataLength).Trim();

			return ret;
		}

		// Selector 13 of command 130.
		public virtual int GetFrontPanelApplicationPartNumber(ref string partNum)
		{
			AEBusCmdData pAEBusRxTxData = new AEBusCmdData(130);
			pAEBusRxTxData.WriteByte(13);

			int ret = Comm.Execute(pAEBusRxTxData, true);

			if (ret != 0)
			{
				return ret;
			}

			partNum = System.Text.Encoding.Default.GetString(pAEBusRxTxData.ReceivedData, 0, pAEBusRxTxData.ReceivedDataLength).Trim();

			return ret;
		}

		// Selector 14 of command 130.
		public virtual int GetFrontPanelBootloaderPartNumber(ref string partNum)
		{
			AEBusCmdData pAEBusRxTxData = new AEBusCmdData(130);
			pAEBusRxTxData.WriteByte(14);

			int ret = Comm.Execute(pAEBusRxTxData, true);

			if (ret != 0)
			{
				return ret;
			}

			partNum = System.Text.Encoding.Default.GetString(pAEBusRxTxData.ReceivedData, 0, pAEBusRxTxData.ReceivedDataLength).Trim();

			return ret;
		}

		// Selector 15 of command 130.
		public virtual int GetConfigFile1PartNumber(ref string partNum)
		{
			AEBusCmdData pAEBusRxTxData = new AEBusCmdData(130);
			pAEBusRxTxData.WriteByte(15);

			int ret = Comm.Execute(pAEBusRxTxData, true);

			if (ret != 0)
			{
				return ret;
			}

			partNum = System.Text.Encoding.Default.GetString(pAEBusRxTxData.ReceivedData, 0, pAEBusRxTxData.ReceivedDataLength).Trim();

			return ret;
		}

		// Selector 16 of command 130.
		public virtual int GetConfigFile2PartNumber(ref string partNum)
		{
			AEBusCmdData pAEBusRxTxData = new AEBusCmdData(130);
			pAEBusRxTxData.WriteByte(16);

			int ret = Comm.Execute(pAEBusRxTxData, true);

			if (ret != 0)
			{
				return ret;
			}

			partNum = System.Text.Encoding.Default.GetString(pAEBusRxTxData.ReceivedData, 0, pAEBusRxTxData.ReceivedDataLength).Trim();

			return ret;
		}

		// Selector 17 of command 130.
		public virtual int GetComCardConfig1PartNum(ref string partNum)
		{
			AEBusCmdData pAEBusRxTxData = new AEBusCmdData(130);
			pAEBusRxTxData.WriteByte(17);

			int ret = Comm.Execute(pAEBusRxTxData, true);

			if (ret != 0)
			{
				return ret;
			}

			partNum = System.Text.Encoding.Default.GetString(pAEBusRxTxData.ReceivedData, 0, pAEBusRxTxData.ReceivedDataLength).Trim();

			return ret;
		}

		// Selector 18 of command 130; the parameter is named partNum although the method name says
		// firmware number.
		public virtual int GetComCardConfig2FirmwareNum(ref string partNum)
		{
			AEBusCmdData pAEBusRxTxData = new AEBusCmdData(130);
			pAEBusRxTxData.WriteByte(18);

			int ret = Comm.Execute(pAEBusRxTxData, true);

			if (ret != 0)
			{
				return ret;
			}

			partNum = System.Text.Encoding.Default.GetString(pAEBusRxTxData.ReceivedData, 0, pAEBusRxTxData.ReceivedDataLength).Trim();

			return ret;
		}

		// Command 132 with selector 0; the first two reply bytes form the ushort offset.
		public virtual int GetCexPhaseOffset(ref ushort PhaseOffset) 
		{
			AEBusCmdData aEBusRxTxData = new AEBusCmdData(132);
			aEBusRxTxData.WriteByte(0);

			int ret = Comm.Execute(aEBusRxTxData, true);

			if (ret != 0)
			{
				return ret;
			}

			PhaseOffset = BitConverter.ToUInt16(aEBusRxTxData.ReceivedData, 0);

			return ret;
		}

		// Command 138 with selector 0 reads only the 4-byte time at offset 0.
		public virtual int GetTuningTimeout(ref uint time)
		{
			AEBusCmdData cmdData = new AEBusCmdData(138);
			cmdData.WriteByte(0);

			int ret = Comm.Execute(cmdData, true);
			if (ret != 0)
			{
				return ret;
			}

			time = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

			return ret;
		}

		// Command 138 with selector 1 returns a 10-byte record: uint time at bytes 0 to 3, then
		// mode at 4 to 5, state 1 gamma at 6 to 7 and state 0 gamma at 8 to 9. The state 1 value
		// comes before state 0 in the reply.
		public virtual int GetTuningTimeoutValues(ref uint time, ref ushort mode, ref ushort state1Gamma, ref ushort state0Gamma) 
		{
			AEBusCmdData cmdData = new AEBusCmdData(138);
			cmdData.WriteByte(1);

			int ret = Comm.Execute(cmdData, true);
			if (ret != 0)
			{
				return ret;
			}

			time = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
			mode = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
			state1Gamma = BitConverter.ToUInt16(cmdData.ReceivedData, 6);
			state0Gamma = BitConverter.ToUInt16(cmdData.ReceivedData, 8);

			return ret;
		}

		// The out value is set to 0 first, because C# requires out parameters to be assigned on
		// every path, including the early return on failure.
		public virtual int GetWatchdogTimer(out ushort timer)
		{
			timer = 0;

			AEBusCmdData aEBusRxTxData = new AEBusCmdData(139);
			aEBusRxTxData.WriteByte(0);

			int ret = Comm.Execute(aEBusRxTxData, true);
			if (ret != 0)
			{
				return ret;
			}

			timer = BitConverter.ToUInt16(aEBusRxTxData.ReceivedData, 0);
			return ret;
		}

		// Command 140 carries no selector; on failure the caller sees time as 0 together with the
		// nonzero code.
		public virtual int GetAEBusTimeOut(out ushort time)
		{
			time = 0;
			AEBusCmdData aEBusRxTxData = new AEBusCmdData(140);

			int ret = Comm.Execute(aEBusRxTxData, true);

			if (ret != 0)
			{
				return ret;
			}

			time = BitConverter.ToUInt16(aEBusRxTxData.ReceivedData, 0);

			return ret;
		}

		// Commands 144, 145 and 146 take no payload and return a uint in the first four reply
		// bytes.
		public virtual int GetMinimumTuningFrequency(ref uint frequency)
		{
			AEBusCmdData aEBusRxTxData = new AEBusCmdData(144);

			int ret = Comm.Execute(aEBusRxTxData, true);			

			if (ret != 0)
			{
				return ret;
			}

			frequency = BitConverter.ToUInt32(aEBusRxTxData.ReceivedData, 0);

			return ret;
		}

		public virtual int GetMaximumTuningFrequency(ref uint frequency)
		{
			AEBusCmdData aEBusRxTxData = new AEBusCmdData(145);

			int ret = Comm.Execute(aEBusRxTxData, true);

			if (ret != 0)
			{
				return ret;
			}

			frequency = BitConverter.ToUInt32(aEBusRxTxData.ReceivedData, 0);

			return ret;
		}

		public virtual int GetTuningStartFrequency(ref uint frequency)
		{
			AEBusCmdData aEBusRxTxData = new AEBusCmdData(146);

			int ret = Comm.Execute(aEBusRxTxData, true);

			if (ret != 0)
			{
				return ret;
			}

			frequency = BitConverter.ToUInt32(aEBusRxTxData.ReceivedData, 0);

			return ret;
		}

		// The state is mapped to a selector byte: 0 sends 2 and 1 sends 1. Any other state sends
		// no byte, which makes the request identical to the overload without a state. So
		// GetTuningStartFrequency(7, ref f) behaves like GetTuningStartFrequency(ref f).
		public virtual int GetTuningStartFrequency(int state, ref uint frequency)
		{
			AEBusCmdData aEBusRxTxData = new AEBusCmdData(146);

			if (state == 0)
			{
				aEBusRxTxData.WriteByte(2);
			}
			else if (state == 1)
			{
				aEBusRxTxData.WriteByte(1);
			}

			int ret = Comm.Execute(aEBusRxTxData, true);

			if (ret != 0)
			{
				return ret;
			}

			frequency = BitConverter.ToUInt32(aEBusRxTxData.ReceivedData, 0);

			return ret;
		}

		// Command 148 with selector 0 reads the mode without naming a state.
		public virtual int GetFrequencyMode(ref ushort mode)
		{
			AEBusCmdData aEBusRxTxData = new AEBusCmdData(148);
			aEBusRxTxData.WriteByte(0);

			int ret = Comm.Execute(aEBusRxTxData, true);

			if (ret != 0)
			{
				return ret;
			}

			mode = BitConverter.ToUInt16(aEBusRxTxData.ReceivedData, 0);

			return ret;
		}

		// State 0 maps to selector 2 and state 1 to selector 1. Every other value falls back to
		// selector 0, the same request the overload without a state sends.
		public virtual int GetFrequencyMode(int state, ref ushort mode)
		{
			AEBusCmdData aEBusRxTxData = new AEBusCmdData(148);

			if (state == 0)	//State 0
			{
				aEBusRxTxData.WriteByte(2);
			}
			else if (state == 1) //State 1
			{
				aEBusRxTxData.WriteByte(1);
			}
			else
			{
				aEBusRxTxData.WriteByte(0);
			}

			int ret = Comm.Execute(aEBusRxTxData, true);

			if (ret != 0)
			{
				return ret;
			}

			mode = BitConverter.ToUInt16(aEBusRxTxData.ReceivedData, 0);

			return ret;
		}

		// Command 151 with no payload returns three ushorts back to back: mode at offset 0, up at
		// 2 and down at 4.
		public virtual int GetRampParameters(out ushort mode, out ushort up, out ushort down)
		{
			mode = 0;
			up = 0;
			down = 0;

			AEBusCmdData aEBusRxTxData = new AEBusCmdData(151);

			int ret = Comm.Execute(aEBusRxTxData, true);

			if (ret != 0)
			{
				return ret;
			}

			mode = BitConverter.ToUInt16(aEBusRxTxData.ReceivedData, 0);
			up = BitConverter.ToUInt16(aEBusRxTxData.ReceivedData, 2);
			down = BitConverter.ToUInt16(aEBusRxTxData.ReceivedData, 4);

			return ret;
		}

		// Here the selector is a ushort, not a byte: 4 for state 0 and 1 for any other value, so
		// state 2 or -1 reads the state 1 data. The values start at offset 2 instead of 0, because
		// the first two reply bytes are skipped. Mode is read at 2, up at 4 and down at 6.
		public virtual int GetRampParameters(int state, out ushort mode, out ushort up, out ushort down)
		{
			mode = 0;
			up = 0;
			down = 0;

			AEBusCmdData aEBusRxTxData = new AEBusCmdData(151);

			if (state == 0)
			{
				aEBusRxTxData.WriteUShort(4);
			}
			else
			{
				aEBusRxTxData.WriteUShort(1);
			}

			int ret = Comm.Execute(aEBusRxTxData, true);

			if (ret != 0)
			{
				return ret;
			}

			mode = BitConverter.ToUInt16(aEBusRxTxData.ReceivedData, 2);
			up = BitConverter.ToUInt16(aEBusRxTxData.ReceivedData, 4);
			down = BitConverter.ToUInt16(aEBusRxTxData.ReceivedData, 6);

			return ret;
		}

		// Command 151 with ushort selector 2; like the per-state overload, the value is read at
		// offset 2, not 0.
		public virtual int GetRampMemoryMode(out ushort mode)
		{
			mode = 0;

			AEBusCmdData aEBusRxTxData = new AEBusCmdData(151);
			aEBusRxTxData.WriteUShort(2);

			int ret = Comm.Execute(aEBusRxTxData, true);

			if (ret != 0)
			{
				return ret;
			}

			mode = BitConverter.ToUInt16(aEBusRxTxData.ReceivedData, 2);

			return ret;
		}

		// Command 151 with ushort selector 5, decoded at offset 2 in the same way as the memory
		// mode query.
		public virtual int GetRampingConfigurationMode(out ushort mode)
		{
			mode = 0;

			AEBusCmdData aEBusRxTxData = new AEBusCmdData(151);
			aEBusRxTxData.WriteUShort(5);

			int ret = Comm.Execute(aEBusRxTxData, true);

			if (ret != 0)
			{
				return ret;
			}

			mode = BitConverter.ToUInt16(aEBusRxTxData.ReceivedData, 2);

			return ret;
		}
		
		// Command 158 with no payload reads the threshold as a uint at offset 0.
		public virtual int GetRetuningThreshold(ref uint threshold)
		{
			AEBusCmdData aEBusRxTxData = new AEBusCmdData(158);
			
			int ret = Comm.Execute(aEBusRxTxData, true);

			if (ret != 0)
			{
				return ret;
			}

			threshold = BitConverter.ToUInt32(aEBusRxTxData.ReceivedData, 0);

			return ret;
		}

		// State 0 sends 2, state 1 sends 1 and anything else sends 3. Unlike the start-frequency
		// and tune-delay lookups, an unknown state does not fall back to the request without a
		// selector.
		public virtual int GetRetuningThreshold(int state, ref uint threshold)
		{
			AEBusCmdData aEBusRxTxData = new AEBusCmdData(158);

			if (state == 0)
			{
				aEBusRxTxData.WriteByte(2);
			}
			else if (state == 1)
			{
				aEBusRxTxData.WriteByte(1);
			}
			else
			{
				aEBusRxTxData.WriteByte(3);
			}

			int ret = Comm.Execute(aEBusRxTxData, true);

			if (ret != 0)
			{
				return ret;
			}

			threshold = BitConverter.ToUInt32(aEBusRxTxData.ReceivedData, 0);

			return ret;
		}
		// Command 159 with no payload.
		public virtual int GetTuneTime(ref uint time)
		{
			AEBusCmdData aEBusRxTxData = new AEBusCmdData(159);

			int ret = Comm.Execute(aEBusRxTxData, true);

			if (ret != 0)
			{
				return ret;
			}

			time = BitConverter.ToUInt32(aEBusRxTxData.ReceivedData, 0);

			return ret;
		}

		// The state is sent as its own byte value with no remapping, unlike the sibling per-state
		// queries. The explicit cast keeps only the low 8 bits in the default unchecked context:
		// 256 sends 0 and -1 sends 255.
		public virtual int GetTuneTime(int state, ref uint time)
		{
			AEBusCmdData aEBusRxTxData = new AEBusCmdData(159);
			aEBusRxTxData.WriteByte((byte)state);
			int ret = Comm.Execute(aEBusRxTxData, true);

			if (ret != 0)
			{
				return ret;
			}

			time = BitConverter.ToUInt32(aEBusRxTxData.ReceivedData, 0);

			return ret;
		}

		// Command 160: state 0 sends 2, state 1 sends 1, and other states send no selector byte at
		// all.
		public virtual int GetTuneDelay(int state, ref uint delay)
		{
			AEBusCmdData aEBusRxTxData = new AEBusCmdData(160);

			if (state == 0)
			{
				aEBusRxTxData.WriteByte(2);
			}
			else if (state == 1)
			{
				aEBusRxTxData.WriteByte(1);
			}

			int ret = Comm.Execute(aEBusRxTxData, true);

			if (ret != 0)
			{
				return ret;
			}

			delay = BitConverter.ToUInt32(aEBusRxTxData.ReceivedData, 0);

			return ret;
		}

		// Command 161 with no payload. Its selector values used in this class are 0 for the
		// general fixed frequency, 2 for the maximum, 3 for the minimum, 4 for state 1 and 6 for
		// state 0.
		public virtual int GetFixedFrequency(ref uint frequency)
		{
			AEBusCmdData aEBusRxTxData = new AEBusCmdData(161);

			int ret = Comm.Execute(aEBusRxTxData, true);

			if (ret != 0)
			{
				return ret;
			}

			frequency = BitConverter.ToUInt32(aEBusRxTxData.ReceivedData, 0);

			return ret;
		}

		// State 0 sends 6, state 1 sends 4, and any other state sends 0, the general
		// fixed-frequency selector.
		public virtual int GetFixedFrequency(int state, ref uint frequency)
		{
			AEBusCmdData aEBusRxTxData = new AEBusCmdData(161);

			if (state == 0)	//State 0
			{
				aEBusRxTxData.WriteByte(6);
			}
			else if (state == 1)	//State 1
			{
				aEBusRxTxData.WriteByte(4);
			}
			else
			{
				aEBusRxTxData.WriteByte(0);
			}

			int ret = Comm.Execute(aEBusRxTxData, true);

			if (ret != 0)
			{
				return ret;
			}

			frequency = BitConverter.ToUInt32(aEBusRxTxData.ReceivedData, 0);

			return ret;
		}
		// Command 161 with selector 2; the reply is decoded the same way as the fixed frequency.
		public virtual int GetMaxFrequency(ref uint frequency)
		{
			AEBusCmdData aEBusRxTxData = new AEBusCmdData(161);
			aEBusRxTxData.WriteByte(2);

			int ret = Comm.Execute(aEBusRxTxData, true);

			if (ret != 0)
			{
				return ret;
			}

			frequency = BitConverter.ToUInt32(aEBusRxTxData.ReceivedData, 0);

			return ret;
		}
		// Command 161 with selector 3.
		public virtual int GetMinFrequency(ref uint frequency)
		{
			AEBusCmdData aEBusRxTxData = new AEBusCmdData(161);
			aEBusRxTxData.WriteByte(3);

			int ret = Comm.Execute(aEBusRxTxData, true);

			if (ret != 0)
			{
				return ret;
			}

			frequency = BitConverter.ToUInt32(aEBusRxTxData.ReceivedData, 0);

			return ret;
		}

		// The 4-byte array is allocated before the request, so on failure the caller still gets a
		// non-null array of zeros. On success only the first four reply bytes are copied, whatever
		// the reply length.
		public virtual int GetProcessStatus(out byte[] processStatus)
		{
			processStatus = new byte[4];

			AEBusCmdData aEBusRxTxData = new AEBusCmdData(162);

			int ret = Comm.Execute(aEBusRxTxData, true);

			if (ret != 0)
			{
				return ret;
			}

			Array.Copy(aEBusRxTxData.ReceivedData, processStatus, 4);

			return ret;
		}

		// Command 163 with selector 0 returns four ushort tach counts at offsets 0, 2, 4 and 6,
		// for fans 1 to 4 in that order.
		public virtual int GetFanSpeedsTachCounts(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
		{
			AEBusCmdData cmdData = new AEBusCmdData(163);
			cmdData.WriteByte(0);

			int ret = Comm.Execute(cmdData, true);
			if (ret != 0)
			{
				return ret;
			}

			fan1 = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
			fan2 = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
			fan3 = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
			fan4 = BitConverter.ToUInt16(cmdData.ReceivedData, 6);

			return ret;
		}

		// Selector 2 of command 163 uses the same four-ushort layout as the tach counts, but holds
		// RPM values.
		public virtual int GetFanSpeedsRPM(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
		{
			AEBusCmdData cmdData = new AEBusCmdData(163);
			cmdData.WriteByte(2);

			int ret = Comm.Execute(cmdData, true);
			if (ret != 0)
			{
				return ret;
			}

			fan1 = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
			fan2 = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
			fan3 = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
			fan4 = BitConverter.ToUInt16(cmdData.ReceivedData, 6);

			return ret;
		}

		// State 0 sends 5 and state 1 sends 4. Any other state returns -1 before anything is sent,
		// so the bus is not used and setpoint keeps the caller's value.
		public virtual int GetInternalSetpoint(int state, ref uint setpoint)
		{
			AEBusCmdData cmdData = new AEBusCmdData(164);
			
			if (state == 0)
			{
				cmdData.WriteByte(5);
			}
			else if (state == 1)
			{
				cmdData.WriteByte(4);
			}
			else
			{
				return -1;
			}

			int ret = Comm.Execute(cmdData, true);
			if (ret != 0)
			{
				return ret;
			}

			setpoint = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

			return ret;
		}

		// Command 168 with no payload; the value is the first two reply bytes.
		public virtual int GetExternalFeedback(ref ushort value)
		{
			AEBusCmdData aEBusRxTxData = new AEBusCmdData(168);

			int ret = Comm.Execute(aEBusRxTxData, true);

			if (ret != 0)
			{
				return ret;
			}

			value = BitConverter.ToUInt16(aEBusRxTxData.ReceivedData, 0);

			return ret;
        }

        // Command 169 with no payload. After decoding, the limit is also copied into MaxPower, so
        // a successful read updates that member as a side effect, while a failed read leaves both
        // limit and MaxPower unchanged.
        public virtual int GetUserPowerLimit(ref ushort limit)
        {
            AEBusCmdData aEBusRxTxData = new AEBusCmdData(169);

            int ret = Comm.Execute(aEBusRxTxData, true);

            if (ret != 0)
            {
                return ret;
            }

            limit = BitConverter.ToUInt16(aEBusRxTxData.ReceivedData, 0);

            MaxPower = limit;

            return ret;
        }
        #endregion

	}
}
